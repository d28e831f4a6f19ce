/*
 * Singleton that shows question progress: in mode 0 as current/total text plus a filled bar, and
 * in mode 1 as the current number only. A later copy destroys its own object in Awake, so the
 * first instance stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuizCounterText : MonoBehaviour
{
    public bool solutionSelected;
    public GameObject questionsStatus, progressBar;
    public static QuizCounterText Instance { get; private set; }
    private void Awake()
    {
        if (Instance != null)
        {
            // Destroys the whole game object, not just this component, so the panel references of
            // the duplicate go with it.
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }
    }
    

    public void UpdateQuestion()
    {
        // Any game mode other than 0 or 1 leaves both the text and the bar unchanged.
        if (GameManager.gameMode == 0)
        {
            questionsStatus.GetComponent<Text>().text = "Question " + GameManager.Instance.currentIndex.ToString() + "/" + GameManager.Instance.totalQuestions;
            // The float cast avoids integer division, so question 3 of 10 gives a fill of 0.3
            // rather than 0.
            progressBar.GetComponent<Image>().fillAmount = (float)GameManager.Instance.currentIndex / GameManager.Instance.totalQuestions;
        }
        else if(GameManager.gameMode == 1)
        {
            questionsStatus.GetComponent<Text>().text = "Question " + GameManager.Instance.currentIndex.ToString();
        }
        
    }
}
