/*
 * Singleton holding the quiz counters: questions completed, total, correct and wrong answers. A
 * second copy destroys its own object in Awake.
 */
using UnityEngine;

public class Statistics : MonoBehaviour
{

   
    public int questionsCompleted,totalQuestions;
    public static Statistics Instance
    {
        get; private set;
    }

    private void Awake()
    {
        if (Instance !=null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }
    }
    public int correctAnswers, wrongAnswers;
}
