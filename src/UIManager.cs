using UnityEngine;


public class UIManager : MonoBehaviour
{

    
    public GameObject testText,practiceText,closeButton,timer;

    // Start is called before the first frame update
    void Start()
    {
        // Checked only once at Start. Mode 1 hides the timer, and mode 0 leaves it as set in the
        // scene.
        if(GameManager.gameMode == 0)
        {
          
            
        }
        else if(GameManager.gameMode == 1)
        {
            timer.SetActive(false);
        }

    }
}
