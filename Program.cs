// Example start that plays the engine's part: it builds what the scenes hold and calls the scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// args[0] is the round number and args[1] the scene, which goes both to OnBtnClick and to the
    /// Race; any further args are tags that cross the line in order. Fewer than two args throws
    /// IndexOutOfRangeException, and a non-numeric args[0] makes int.Parse throw.
    /// </summary>
    public static void Main(string[] args)
    {
        var select = RoundSelectScreen();
        // One flag per button, in button order, as left by the screen's Start.
        var open = string.Join(" ", select.Rounds.Select(b => b.interactable));
        Console.WriteLine($"Rounds open: {open}, volume {AudioListener.volume}");
        select.SelectRound(int.Parse(args[0]));
        select.OnBtnClick(args[1]);
        var race = new Race(args[1], args.Skip(2).ToArray());
        // The win text is printed unless it is null; then the lose text is printed instead.
        Console.WriteLine($"{race.Win.text ?? race.Lose.text}\nLevel complete {race.LevelComplete.activeSelf}, game over "
            + $"{race.GameOver.activeSelf}, follow camera {race.Camera.enabled}, FCamera1 {race.Camera1.activeSelf}, "
            + $"Lighting {race.Lighting.activeSelf}, unlockRound {PlayerPrefs.GetInt("unlockRound", 1)}");
    }

    /// <summary>
    /// Stands in for the round-select scene: the Ads object is made first, so it already exists
    /// when Start runs. Start is then called by message, as the engine would do after loading.
    /// </summary>
    public static RoundSelect RoundSelectScreen()
    {
        new GameObject("Ads").AddComponent<Ads>();
        var select = new GameObject("RoundSelect").AddComponent<RoundSelect>();
        // All four buttons start disabled; the tests expect unlockRound=3 to enable the first
        // three.
        select.Rounds = Enumerable.Range(0, 4).Select(i => new Button { interactable = false }).ToArray();
        select.LoadingImg = Hidden("LoadingImg");
        select.gameObject.SendMessage("Start");
        return select;
    }

    /// <summary>
    /// Made inactive, so GameObject.Find skips it until it is shown.
    /// </summary>
    public static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}

// A race scene's finish line with what it uses; the tags cross it in turn.
public class Race
{
    /// <summary>
    /// These initializers run before the constructor body, so every object exists before the
    /// manager and the script are wired to it.
    /// </summary>
    public CompleteCameraController Camera = new GameObject("FCamera").AddComponent<CompleteCameraController>();
    public GameObject Camera1 = Program.Hidden("FCamera1"), Lighting = Program.Hidden("Lighting");
    public GameObject LevelComplete = Program.Hidden("LevelCompletePanel"), GameOver = Program.Hidden("GameOverPanel");
    public Text Win = new Text(), Lose = new Text();

    public Race(string scene, params string[] tags)
    {
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.LevelCompletePanel = LevelComplete;
        manager.GameOverPanel = GameOver;
        var line = new GameObject(scene);
        // The two scripts name their text fields differently, so dynamic binding is used; any
        // scene name other than "SemiFinal", such as "Final", gets a Round2.
        dynamic script = scene == "SemiFinal" ? line.AddComponent<SemiFinal>() : line.AddComponent<Round2>();
        script.FCamera = Camera.gameObject;
        script.FCamera1 = Camera1;
        script.gamemanager = manager.gameObject;
        script.Lighting = Lighting;
        if (script is SemiFinal)
        {
            // A misspelt field name here throws RuntimeBinderException at run time, not at compile
            // time.
            script.WiningsText = Win;
            script.LosingTsext = Lose;
        }
        else
        {
            script.WiningText = Win;
            script.LosingText = Lose;
        }
        // Each tag gets its own tagged object with a Collider, and the tags are sent one at a time
        // in the given order.
        foreach (var tag in tags)
            line.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
    }
}
