/*
 * Runs a round of the quiz. Start fixes the question count and shows the first quiz. Each question
 * then goes load, pick, check, next, and the last one opens the statistics panel. The flow is
 * gated by QuizCounterText.Instance.solutionSelected, which is set when an answer is picked, and
 * by isChecked. CheckAnswer acts once per question and only after a pick, and NextQuestion acts
 * only after a check. Results are added to Statistics.Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static int gameMode;
    public static GameManager Instance
    {
        get; private set;
    }

    public int currentIndex, totalQuestions;
    public float timer;
    public List<Quiz> quizzes;
    public LoadQuiz loadQuiz;
    public GameObject statisticsPanel;

    private Answer selectedAnswer, solution;
    private bool isChecked;

    private void Awake()
    {
        // The check uses Unity's == on Object, so a destroyed earlier instance counts as null and
        // the newer one takes over. A live earlier instance makes this one destroy its own
        // GameObject.
        if (Instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            Instance = this;
        }
    }

    private void Start()
    {
        // The count is fixed at Start. An empty list makes ShowNextQuestion's quizzes[0] throw
        // ArgumentOutOfRangeException.
        totalQuestions = quizzes.Count;
        Statistics.Instance.totalQuestions = totalQuestions;
        ShowNextQuestion();
    }

    private void Update()
    {
        // The timer adds up the time of every frame and is never reset here.
        timer += Time.deltaTime;
    }

    public void GetAnswer()
    {
        foreach (Answer answer in Answers())
        {
            // If several answers have the flag, the last one in A to D order wins. If none has it,
            // solution keeps its earlier value.
            if (answer.isSolutuin == 1)
            {
                solution = answer;
            }
        }
    }

    public void ResetUI()
    {
        foreach (Answer answer in Answers())
        {
            answer.isSelected = false;
            answer.panel.GetComponent<Panel>().ResetGraphics();
            answer.button.GetComponent<Animator>().SetBool("isSolution", false);
        }
    }

    public void SelectAnswer(GameObject answer)
    {
        selectedAnswer = answer.GetComponent<Answer>();
        selectedAnswer.isSelected = true;
    }

    public void ManageUI(GameObject answer)
    {
        QuizCounterText.Instance.solutionSelected = true;
    }

    public void CheckAnswer()
    {
        if (!QuizCounterText.Instance.solutionSelected || isChecked)
        {
            return;
        }
        isChecked = true;
        // Answers are compared by reference, as components.
        if (selectedAnswer == solution)
        {
            Statistics.Instance.correctAnswers++;
            selectedAnswer.panel.GetComponent<Panel>().CorrectAnswer();
        }
        else
        {
            Statistics.Instance.wrongAnswers++;
            selectedAnswer.panel.GetComponent<Panel>().WrongAnswer();
            solution.panel.GetComponent<Panel>().CorrectAnswer();
            solution.button.GetComponent<Animation>().PlayAnimation();
        }
        // This counter goes up on both right and wrong checks.
        Statistics.Instance.questionsCompleted++;
    }

    public void NextQuestion()
    {
        if (!isChecked)
        {
            return;
        }
        // ShowNextQuestion has already advanced currentIndex. With 3 quizzes, it is 3 while the
        // third question is shown, so the next click opens the panel instead of indexing past the
        // list.
        if (currentIndex == totalQuestions)
        {
            statisticsPanel.SetActive(true);
        }
        else
        {
            ShowNextQuestion();
        }
    }

    private void ShowNextQuestion()
    {
        // Panels and the solution animation are cleared before the next data is loaded. The flags
        // are lowered so that check and next wait for a new pick.
        ResetUI();
        QuizCounterText.Instance.solutionSelected = false;
        isChecked = false;
        QuizDataLoaded.quizData = quizzes[currentIndex].quizData;
        // The index is advanced before Load and UpdateQuestion, so it holds 1 while the first
        // question is shown.
        currentIndex++;
        loadQuiz.Load();
        QuizCounterText.Instance.UpdateQuestion();
    }

    private IEnumerable<Answer> Answers()
    {
        foreach (GameObject answer in new[] { loadQuiz.AnswerA, loadQuiz.AnswerB, loadQuiz.AnswerC, loadQuiz.AnswerD })
        {
            yield return answer.GetComponent<Answer>();
        }
    }
}
