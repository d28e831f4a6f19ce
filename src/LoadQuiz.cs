/*
 * Defines the serializable quiz record, a question with a type and answers flagged by an integer,
 * and fills the on-screen question and up to four answer buttons from it. QuizDataLoaded.quizData
 * is a static hand-off slot that must be set before Load runs, because Load reads it without a
 * null check. Load writes the question, fills and shows as many answers as the type requires,
 * labelled A to D, then hides the rest and zeroes their flags. Finally it calls
 * GameManager.Instance.GetAnswer.
 */
using System.Collections.Generic;
using UnityEngine;
using NorviLia;

[System.Serializable]
public enum QuestionType {TwoAnswers,ThreeAnswers,FourAnswers}

[System.Serializable]
public class AnswerData
{
    public string  answer;
    /// <summary>
    /// Copied unchanged to the button's isSolutuin field, and hidden buttons get 0, so 0 marks a
    /// wrong answer here.
    /// </summary>
    public int isSolution;
}
[System.Serializable]
public class QuizData
{
    public int quizID;
    public string question;
    public QuestionType type;
    /// <summary>
    /// Must hold at least as many entries as the type needs: ThreeAnswers reads indices 0 to 2, so
    /// a list of two throws ArgumentOutOfRangeException.
    /// </summary>
    public List<AnswerData> answers;
}

public static class QuizDataLoaded
{
    /// <summary>
    /// Static, so the value survives between scenes and every LoadQuiz instance reads the same
    /// record.
    /// </summary>
    public static QuizData quizData;
}

public class LoadQuiz : MonoBehaviour
{
    public List<AnswerData> answers;
    /// <summary>
    /// Scene references, each of which must carry a Question or Answer component, or GetComponent
    /// returns null and the text assignment throws.
    /// </summary>
    public GameObject Question,AnswerA,AnswerB,AnswerC,AnswerD;
    public QuizData currentData;

    private void Awake()
    {
        
    }
    public void Load()
    {
        
        currentData = QuizDataLoaded.quizData;
        // The color tag is Unity rich text, so the Text component needs rich text enabled, or the
        // tag shows literally.
        Question.GetComponent<Question>().questionText.text = "<color=orange>Q:</color> " + currentData.question;
        // The type alone decides how many answers are read and shown, whatever the real length of
        // the answers list.
        switch (currentData.type)
        {
            case QuestionType.TwoAnswers:
                AnswerA.GetComponent<Answer>().answerText.text = "<color=orange>A:</color> " + currentData.answers[0].answer;
                AnswerA.GetComponent<Answer>().isSolutuin = currentData.answers[0].isSolution;
                AnswerB.GetComponent<Answer>().answerText.text = "<color=orange>B:</color> " + currentData.answers[1].answer;
                AnswerB.GetComponent<Answer>().isSolutuin = currentData.answers[1].isSolution;

                // Button components persist between questions, so a hidden button would otherwise
                // keep a solution flag from an earlier four-answer question.
                AnswerC.GetComponent<Answer>().isSolutuin = 0;
                AnswerD.GetComponent<Answer>().isSolutuin = 0;

                AnswerA.SetActive(true);
                AnswerB.SetActive(true);
                AnswerC.SetActive(false);
                AnswerD.SetActive(false);
                break;
            case QuestionType.ThreeAnswers:
                AnswerA.GetComponent<Answer>().answerText.text = "<color=orange>A:</color> " + currentData.answers[0].answer;
                AnswerA.GetComponent<Answer>().isSolutuin = currentData.answers[0].isSolution;
                AnswerB.GetComponent<Answer>().answerText.text = "<color=orange>B:</color> " + currentData.answers[1].answer;
                AnswerB.GetComponent<Answer>().isSolutuin = currentData.answers[1].isSolution;
                AnswerC.GetComponent<Answer>().answerText.text = "<color=orange>C:</color> " + currentData.answers[2].answer;
                AnswerC.GetComponent<Answer>().isSolutuin = currentData.answers[2].isSolution;

                
                AnswerA.SetActive(true);
                AnswerB.SetActive(true);
                AnswerC.SetActive(true);

                AnswerD.SetActive(false);
                // Zeroed for the same reason as in the two-answer case: D keeps its old flag
                // otherwise.
                AnswerD.GetComponent<Answer>().isSolutuin = 0;


                break;
            case QuestionType.FourAnswers:
                AnswerA.GetComponent<Answer>().answerText.text = "<color=orange>A:</color> " + currentData.answers[0].answer;
                AnswerA.GetComponent<Answer>().isSolutuin = currentData.answers[0].isSolution;
                AnswerB.GetComponent<Answer>().answerText.text = "<color=orange>B:</color> " + currentData.answers[1].answer;
                AnswerB.GetComponent<Answer>().isSolutuin = currentData.answers[1].isSolution;
                AnswerC.GetComponent<Answer>().answerText.text = "<color=orange>C:</color> " + currentData.answers[2].answer;
                AnswerC.GetComponent<Answer>().isSolutuin = currentData.answers[2].isSolution;
                AnswerD.GetComponent<Answer>().answerText.text = "<color=orange>D:</color> " + currentData.answers[3].answer;
                AnswerD.GetComponent<Answer>().isSolutuin = currentData.answers[3].isSolution;

                AnswerA.SetActive(true);
                AnswerB.SetActive(true);
                AnswerC.SetActive(true);
                AnswerD.SetActive(true);
                break;
        }
        // Called only after every button has been filled and shown or hidden.
        GameManager.Instance.GetAnswer();
        
    }
}
