// Does the part of Unity's scene file: builds the quiz scene's objects with the game's own classes and sets
// their fields. PlayerLoop.RunFrame then runs them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using NorviLia;
using ObraBex;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds GameObjects and sets fields only. No Awake, Start or Update runs until
/// PlayerLoop.RunFrame. RunFrame walks objects in the order they were created here, so that is also
/// the order of their Awake and Start calls in the first frame.
/// </summary>
public class Scene
{
    public Answer[] answers = new Answer[4];
    public Text questionsStatus, question;
    public Image progressBar;
    public GameObject timer, statisticsPanel;
    public List<Text> labels = new List<Text>();
    public Text[] statistics = new Text[4];
    public Button check, next, rate, more;

    public static List<QuizData> ReadQuiz(string path)
    {
        // IncludeFields lets the serializer fill public fields as well as properties. The enum
        // converter reads enum values that are written as their names.
        var options = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };
        return JsonSerializer.Deserialize<List<QuizData>>(File.ReadAllText(path), options);
    }

    public Scene(List<QuizData> quizData)
    {
        AdMobInitializer ads = Add<AdMobInitializer>("AdMob");
        // The private fields are set by reflection, as Unity's inspector would set them. The
        // Android id is the one the first frame prints, as AdsStartWithTheGame checks.
        SetSerialized(ads, "androidAppId", "ca-app-pub-0000000000000000~1111111111");
        SetSerialized(ads, "iosAppid", "ca-app-pub-0000000000000000~2222222222");
        Add<SocialSystem>("SocialSystem");
        LanguageManagerSocial language = Add<LanguageManagerSocial>("LanguageManager");
        language.font = new Font { name = "Shared font" };
        language.language = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "NorviLia", "English.txt")));
        Add<Statistics>("Statistics");

        QuizCounterText counter = Add<QuizCounterText>("QuizCounter");
        counter.questionsStatus = new GameObject("QuestionsStatus");
        questionsStatus = counter.questionsStatus.AddComponent<Text>();
        counter.progressBar = new GameObject("ProgressBar");
        progressBar = counter.progressBar.AddComponent<Image>();

        UIManager ui = Add<UIManager>("UIManager");
        ui.testText = Label("test").gameObject;
        ui.practiceText = Label("practice").gameObject;
        ui.closeButton = Add<Button>("CloseButton").gameObject;
        ui.timer = timer = new GameObject("Timer");

        LoadQuiz loadQuiz = Add<LoadQuiz>("LoadQuiz");
        Question questionObject = Add<Question>("Question");
        // The question's text object is its own GameObject, so the Text added next sits beside the
        // Question component.
        questionObject.textObject = questionObject.gameObject;
        questionObject.questionText = question = questionObject.gameObject.AddComponent<Text>();
        loadQuiz.Question = questionObject.gameObject;
        // All four panels share this one set of sprites. Program and the tests read the sprite
        // names to tell a panel's state.
        Sprite[] sprites = { new Sprite { name = "midSelected" }, new Sprite { name = "midUnselected" }, new Sprite { name = "midCorrect" }, new Sprite { name = "midWrong" } };
        for (int i = 0; i < 4; i++)
        {
            char letter = "ABCD"[i];
            Answer answer = answers[i] = Add<Answer>("Answer" + letter);
            answer.textObject = new GameObject("AnswerText" + letter);
            answer.answerText = answer.textObject.AddComponent<Text>();
            answer.button = new GameObject("AnswerButton" + letter);
            // The Button sits on its own GameObject, apart from the Answer, and a click on it
            // calls that Answer's onClick.
            answer.button.AddComponent<Button>().onClick.AddListener(answer.onClick);
            answer.button.AddComponent<Animator>();
            answer.button.AddComponent<Animation>().answer = answer.gameObject;
            answer.panel = new GameObject("AnswerPanel" + letter);
            Panel panel = answer.panel.AddComponent<Panel>();
            panel.panelMid = new GameObject("PanelMid" + letter);
            panel.panelMid.AddComponent<Image>();
            panel.midSelected = sprites[0];
            panel.midUnselected = sprites[1];
            panel.midCorrect = sprites[2];
            panel.midWrong = sprites[3];
        }
        loadQuiz.AnswerA = answers[0].gameObject;
        loadQuiz.AnswerB = answers[1].gameObject;
        loadQuiz.AnswerC = answers[2].gameObject;
        loadQuiz.AnswerD = answers[3].gameObject;

        GameManager gameManager = Add<GameManager>("GameManager");
        // One Quiz object is made for each entry, in file order. GameManager plays them in this
        // list order, and its Start takes totalQuestions from this count.
        gameManager.quizzes = new List<Quiz>();
        foreach (QuizData data in quizData)
        {
            Quiz quiz = Add<Quiz>("Quiz " + data.quizID);
            quiz.quizData = data;
            gameManager.quizzes.Add(quiz);
        }
        gameManager.loadQuiz = loadQuiz;
        check = Add<Button>("CheckButton");
        // Check and next are plain Buttons whose listeners call GameManager directly.
        check.onClick.AddListener(gameManager.CheckAnswer);
        next = Add<Button>("NextButton");
        next.onClick.AddListener(gameManager.NextQuestion);

        StatisticsPanel panelStatistics = Add<StatisticsPanel>("StatisticsPanel");
        statisticsPanel = gameManager.statisticsPanel = panelStatistics.gameObject;
        // Because the panel is inactive, its components get no Awake or Start. After the last
        // question, NextQuestion activates it. SetActive then calls OnEnable only on components
        // that have already awoken, so these components first run in the next RunFrame, with
        // Awake, OnEnable and Start. For this reason the tests run one more frame before they read
        // the statistics.
        statisticsPanel.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            statistics[i] = Add<Text>("Statistics" + i);
        }
        panelStatistics.timeStats = statistics[0].gameObject;
        panelStatistics.questionsStats = statistics[1].gameObject;
        panelStatistics.correctStats = statistics[2].gameObject;
        panelStatistics.wrongStats = statistics[3].gameObject;

        rate = Add<Button>("RateButton");
        // Unlike check and next, rate gets no listener here. The RateButtonWrapper shares its
        // GameObject.
        rate.gameObject.AddComponent<RateButtonWrapper>();
        // Labels are added in the order test, practice, rate, more_apps. The tests index the
        // labels list by that order.
        Label("rate");
        more = Add<Button>("MoreAppsButton");
        more.onClick.AddListener(more.gameObject.AddComponent<MoreApps>().OnClick);
        Label("more_apps");
    }

    /// <summary>
    /// Each call makes a new GameObject, which registers itself with PlayerLoop, and returns the
    /// one component of type T on it.
    /// </summary>
    private static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static void SetSerialized(object component, string field, object value)
    {
        // GetField returns null when the runtime type declares no private instance field of that
        // name, and private fields of base classes are not found this way. A wrong name therefore
        // throws a NullReferenceException at SetValue.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }

    /// <summary>
    /// The Text starts with no words. They come from the TranslatedTextSocial key once that
    /// component runs, as LabelsAreTranslated shows.
    /// </summary>
    private Text Label(string key)
    {
        Text text = Add<Text>("Label " + key);
        text.gameObject.AddComponent<TranslatedTextSocial>().key = key;
        labels.Add(text);
        return text;
    }
}
