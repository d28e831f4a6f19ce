// Starts the game in Unity's place: loads the quiz into the scene, runs frames and turns typed commands
// into clicks. Usage: dotnet run --project example -- QUIZ.json [test|practice]
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// A second argument of "practice" gives mode 1, and anything else or no second argument gives 0.
// The mode is a static field, so it is set before the first RunFrame and every component that runs
// there sees it.
GameManager.gameMode = args.Length > 1 && args[1] == "practice" ? 1 : 0;
var scene = new Scene(Scene.ReadQuiz(args[0]));
var clock = Stopwatch.StartNew();
// The first frame has zero elapsed time and runs each component's Awake, OnEnable and Start in
// turn, which puts the first question on screen before the first prompt.
PlayerLoop.RunFrame(0);
PrintScreen();
for (string line; (line = Console.ReadLine()) != null && line != "quit";)
{
    // A single letter from a to d maps to index 0 to 3. Any other input, such as "e" or "ab",
    // gives -1.
    int answer = line.Length == 1 ? "abcd".IndexOf(line) : -1;
    Button button = line switch { "check" => scene.check, "next" => scene.next, "rate" => scene.rate, "more" => scene.more, _ => null };
    // The letter of a hidden answer is ignored. For example, "c" on a two-answer question leaves
    // button null, and since "c" is not a share line, only a frame runs.
    if (answer >= 0 && scene.answers[answer].gameObject.activeSelf)
    {
        button = scene.answers[answer].button.GetComponent<Button>();
    }
    if (button != null)
    {
        button.onClick.Invoke();
    }
    else if (line.StartsWith("share "))
    {
        ShareiOSBridge.ShareSimpleText(line.Substring(6));
    }
    // Every later frame gets the real seconds since the previous one, including the time spent
    // waiting for input, so GameManager's timer counts wall time.
    PlayerLoop.RunFrame((float)clock.Elapsed.TotalSeconds);
    clock.Restart();
    PrintScreen();
}

void PrintScreen()
{
    Console.WriteLine($"{scene.questionsStatus.text}   progress {scene.progressBar.fillAmount:0.00}   timer {(scene.timer.activeSelf ? "shown" : "hidden")}");
    Console.WriteLine("labels: " + string.Join(" | ", scene.labels.Select(label => label.text)));
    Console.WriteLine(scene.question.text);
    foreach (Answer answer in scene.answers.Where(answer => answer.gameObject.activeSelf))
    {
        bool animated = answer.button.GetComponent<Animator>().GetBool("isSolution");
        Console.WriteLine($"  {answer.answerText.text}   [{answer.panel.GetComponent<Panel>().panelMid.GetComponent<Image>().sprite.name}]{(animated ? "   solution animating" : "")}");
    }
    if (scene.statisticsPanel.activeSelf)
    {
        Console.WriteLine($"statistics: time {scene.statistics[0].text}, questions {scene.statistics[1].text}, correct {scene.statistics[2].text}, wrong {scene.statistics[3].text}");
    }
    Console.WriteLine("> a, b, c, d, check, next, rate, more, share TEXT, quit");
}
