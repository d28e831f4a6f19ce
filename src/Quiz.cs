/*
 * Component holding one editable QuizData record, created empty so it is never null.
 */
using UnityEngine;

public class Quiz : MonoBehaviour
{
    public QuizData quizData = new QuizData();

      
}
