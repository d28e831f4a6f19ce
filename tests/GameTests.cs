/*
 * Plays the scene that the example builds through the stub engine, clicking buttons by invoking
 * their onClick and running frames by hand. Each test gets a new Scene from its constructor, and
 * Dispose unloads every object afterward. The singletons and gameMode are static and shared
 * between tests, so parallel runs are off and the constructor resets the mode. The quiz file has
 * three questions with two, three and four answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NorviLia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the scene that the example builds, in test mode unless it says otherwise.
/// </summary>
public class GameTests : IDisposable
{
    private Scene scene;

    public GameTests()
    {
        // A theory run before this one may have left practice mode set.
        GameManager.gameMode = 0;
        scene = new Scene(Scene.ReadQuiz(Path.Combine(AppContext.BaseDirectory, "quiz.json")));
    }

    /// <summary>
    /// Every GameObject is destroyed, so in the next test the singletons' Instance checks see the
    /// old instances as null, and the new ones take over.
    /// </summary>
    public void Dispose() => PlayerLoop.UnloadScene();

    [Fact]
    public void AdsStartWithTheGame()
    {
        Assert.Contains("ads initialised with ca-app-pub-0000000000000000~1111111111", Output(() => PlayerLoop.RunFrame(0)));
    }

    [Fact]
    public void EachQuestionShowsItsAnswers()
    {
        PlayerLoop.RunFrame(0);
        Assert.Equal("<color=orange>Q:</color> Is the Earth round?", scene.question.text);
        Assert.Equal("<color=orange>B:</color> No", scene.answers[1].answerText.text);
        // The first question has two answers, so answers C and D are inactive.
        Assert.Equal(new[] { true, true, false, false }, scene.answers.Select(answer => answer.gameObject.activeSelf));
        PlayQuestion(0);
        Assert.Equal("<color=orange>C:</color> Purple", scene.answers[2].answerText.text);
        Assert.Equal(new[] { true, true, true, false }, scene.answers.Select(answer => answer.gameObject.activeSelf));
        PlayQuestion(1);
        Assert.Equal("<color=orange>D:</color> 8", scene.answers[3].answerText.text);
        Assert.All(scene.answers, answer => Assert.True(answer.gameObject.activeSelf));
    }

    [Fact]
    public void PickingAnAnswerSelectsOnlyIt()
    {
        PlayerLoop.RunFrame(0);
        Click(0);
        Click(1);
        // Picking B after A leaves A unselected, in both its sprite and its flag.
        Assert.Equal(new[] { "midUnselected", "midSelected" }, new[] { Sprite(0), Sprite(1) });
        Assert.Equal(new[] { false, true }, new[] { scene.answers[0].isSelected, scene.answers[1].isSelected });
    }

    [Fact]
    public void ARightCheckCountsOnce()
    {
        PlayerLoop.RunFrame(0);
        Click(0);
        scene.check.onClick.Invoke();
        // The second check is ignored because isChecked is already set, so every count stays at
        // one.
        scene.check.onClick.Invoke();
        Assert.Equal("midCorrect", Sprite(0));
        Assert.Equal(new[] { 1, 0, 1 }, new[] { Statistics.Instance.correctAnswers, Statistics.Instance.wrongAnswers, Statistics.Instance.questionsCompleted });
    }

    [Fact]
    public void AWrongCheckShowsTheSolutionUntilTheNextQuestion()
    {
        PlayerLoop.RunFrame(0);
        Click(1);
        scene.check.onClick.Invoke();
        Assert.Equal(new[] { "midCorrect", "midWrong" }, new[] { Sprite(0), Sprite(1) });
        Assert.True(SolutionAnimates(0));
        Assert.Equal(new[] { 0, 1 }, new[] { Statistics.Instance.correctAnswers, Statistics.Instance.wrongAnswers });
        scene.next.onClick.Invoke();
        // NextQuestion runs ResetUI, which clears the isSolution flag on every answer.
        Assert.False(SolutionAnimates(0));
    }

    [Fact]
    public void CheckBeforeAPickAndNextBeforeACheckDoNothing()
    {
        PlayerLoop.RunFrame(0);
        // Check does nothing before a pick, since solutionSelected is false. Next does nothing
        // before a check, so the first question stays on screen with A still selected.
        scene.check.onClick.Invoke();
        Click(0);
        scene.next.onClick.Invoke();
        Assert.Equal("Question 1/3", scene.questionsStatus.text);
        Assert.Equal("midSelected", Sprite(0));
        Assert.Equal(0, Statistics.Instance.questionsCompleted);
    }

    [Theory]
    [InlineData(0, "Question 2/3", 2 / 3f)]
    [InlineData(1, "Question 2", 1f)]
    public void NextQuestionUpdatesTheCounter(int mode, string status, float fill)
    {
        GameManager.gameMode = mode;
        PlayerLoop.RunFrame(0);
        PlayQuestion(0);
        Assert.Equal(status, scene.questionsStatus.text);
        Assert.Equal(fill, scene.progressBar.fillAmount, 3);
    }

    [Fact]
    public void StatisticsShowAtTheEnd()
    {
        PlayerLoop.RunFrame(0);
        // This frame adds 7.9 seconds to GameManager's timer, which shows as "00:07". Picking
        // answers 0, 1 and 3 gives two right and one wrong.
        PlayerLoop.RunFrame(7.9f);
        PlayQuestion(0);
        PlayQuestion(1);
        Assert.False(scene.statisticsPanel.activeSelf);
        PlayQuestion(3);
        // This extra frame lets the statistics panel, now active, run for the first time.
        PlayerLoop.RunFrame(0);
        Assert.Equal(new[] { "00:07", "3/3", "2/3", "1/3" }, scene.statistics.Select(text => text.text));
        // Past a minute the text drops the leading zero, as in 125.7 seconds showing as "2:05".
        foreach (var (seconds, shown) in new[] { (42.5f, "00:42"), (125.7f, "2:05") })
        {
            GameManager.Instance.timer = seconds;
            scene.statisticsPanel.GetComponent<StatisticsPanel>().UpdateStatistics();
            Assert.Equal(shown, scene.statistics[0].text);
        }
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void OnlyTestModeShowsTheTimer(int mode, bool shown)
    {
        GameManager.gameMode = mode;
        PlayerLoop.RunFrame(0);
        Assert.Equal(shown, scene.timer.activeSelf);
    }

    [Fact]
    public void LabelsAreTranslated()
    {
        Font own = new Font();
        scene.labels[1].font = own;
        // Label 1 keeps its own font because its TranslatedTextSocial has UseCustomFont set. Label
        // 2's unknown key is shown as the key itself.
        scene.labels[1].GetComponent<TranslatedTextSocial>().UseCustomFont = true;
        scene.labels[2].GetComponent<TranslatedTextSocial>().key = "unknown_key";
        PlayerLoop.RunFrame(0);
        Assert.Equal(new[] { "Test mode", "Practice mode", "unknown_key" }, scene.labels.Take(3).Select(label => label.text));
        Assert.Same(LanguageManagerSocial.instance.font, scene.labels[0].font);
        Assert.Same(own, scene.labels[1].font);

        LanguageManagerSocial.instance.UseCustomFont = true;
        scene.labels[0].font = null;
        scene.labels[0].GetComponent<TranslatedTextSocial>().key = "rate";
        // Deactivating and reactivating the label calls OnEnable again, which applies the new key.
        // With the manager's UseCustomFont set, the font is left null.
        scene.labels[0].gameObject.SetActive(false);
        scene.labels[0].gameObject.SetActive(true);
        Assert.Equal("Rate us", scene.labels[0].text);
        Assert.Null(scene.labels[0].font);
    }

    [Fact]
    public void RateOpensTheStorePageWhenThereIsASocialSystem()
    {
        PlayerLoop.RunFrame(0);
        Assert.Equal("open URL " + GameLinks.AppleAppStore, Output(scene.rate.onClick.Invoke).Trim());
        UnityEngine.Object.Destroy(SocialSystem.Instance.gameObject);
        // Once the SocialSystem object is destroyed, a rate click writes nothing.
        Assert.Equal("", Output(scene.rate.onClick.Invoke));
    }

    [Fact]
    public void MoreAppsOpensTheDeveloperPage()
    {
        PlayerLoop.RunFrame(0);
        Assert.Equal("open URL " + GameLinks.GoooglePlayStoreDeveloper, Output(scene.more.onClick.Invoke).Trim());
    }

    [Fact]
    public void ShareReportsTheScoreThenShares()
    {
        PlayerLoop.RunFrame(0);
        int reports = 0;
        SocialSystem.Instance.reportScore = () => reports++;
        string path = Path.GetTempFileName();
        // Output only swaps Console.Out, so this test redirects the process's file descriptor 1
        // itself. It duplicates stdout, points it at a temp file opened write-only, and restores
        // it after the shares.
        int stdout = dup(1), file = open(path, 1, 0);
        dup2(file, 1);
        ShareiOSBridge.ShareSimpleText("I scored 2/3");
        ShareiOSBridge.ShareTextWithImage("/tmp/score.png", "My score");
        dup2(stdout, 1);
        close(file);
        close(stdout);
        // Each share call reports the score once before it shares.
        Assert.Equal(2, reports);
        Assert.Equal("share: I scored 2/3\nshare: My score with the image /tmp/score.png\n", File.ReadAllText(path));
    }

    [Fact]
    public void ASecondSingletonDestroysItsOwnObject()
    {
        PlayerLoop.RunFrame(0);
        Component[] first = { Statistics.Instance, QuizCounterText.Instance, GameManager.Instance };
        Component[] second = { new GameObject("Statistics").AddComponent<Statistics>(), new GameObject("QuizCounter").AddComponent<QuizCounterText>(), new GameObject("GameManager").AddComponent<GameManager>() };
        // This frame awakens the three new components. Each finds a live Instance and destroys its
        // own GameObject, which the stub's == then reports as null.
        PlayerLoop.RunFrame(0);
        Assert.Equal(first, new Component[] { Statistics.Instance, QuizCounterText.Instance, GameManager.Instance });
        Assert.All(second, component => Assert.True(component.gameObject == null));
    }

    [Fact]
    public void LoadQuizClearsTheSolutionFlagOfHiddenAnswers()
    {
        // The flags are set on answers that the first question hides, and Load clears them.
        scene.answers[2].isSolutuin = 1;
        scene.answers[3].isSolutuin = 1;
        PlayerLoop.RunFrame(0);
        Assert.Equal(new[] { 0, 0 }, new[] { scene.answers[2].isSolutuin, scene.answers[3].isSolutuin });
        scene.answers[3].isSolutuin = 1;
        PlayQuestion(0);
        Assert.Equal(0, scene.answers[3].isSolutuin);
    }

    /// <summary>
    /// A click on a hidden answer's button still runs its listener, because Invoke does not check
    /// activeSelf.
    /// </summary>
    private void Click(int answer) => scene.answers[answer].button.GetComponent<Button>().onClick.Invoke();

    private void PlayQuestion(int answer)
    {
        Click(answer);
        scene.check.onClick.Invoke();
        scene.next.onClick.Invoke();
    }

    private string Sprite(int answer) => scene.answers[answer].panel.GetComponent<Panel>().panelMid.GetComponent<Image>().sprite.name;

    private bool SolutionAnimates(int answer) => scene.answers[answer].button.GetComponent<Animator>().GetBool("isSolution");

    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        action();
        Console.SetOut(console);
        return output.ToString();
    }

    [DllImport("libc")]
    private static extern int dup(int fd);

    [DllImport("libc")]
    private static extern int dup2(int fd, int target);

    [DllImport("libc")]
    private static extern int open(string path, int flags, int mode);

    [DllImport("libc")]
    private static extern int close(int fd);
}
