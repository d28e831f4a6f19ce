using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds references to the question's text so other scripts can set it.
/// </summary>
public class Question : MonoBehaviour
{
    public GameObject textObject;
    public Text questionText;

    // Start is called before the first frame update
    void Start()
    {
        
    }


}
