using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game through the example's scenes, from fresh PlayerPrefs and static state.</summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        Launch();
    }

    /// <summary>A new start of the program: static state as a new process has it, PlayerPrefs from the file.</summary>
    protected void Launch()
    {
        CarSelect.Select = 0;
        score.TotalScore = score.ShownScore = 0;
        LapTimeManager.counter = LapTimeManager.SecondCount = LapTimeManager.MinuteCount = 0;
        LapTimeManager.MiliCount = 0;
        Time.timeScale = 1;
        AudioListener.pause = Application.hasQuit = false;
        RCC_Settings.Instance.useAccelerometerForSteering = RCC_Settings.Instance.useSteeringWheelForSteering = false;
        Program.Start(prefs);
    }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines)
            Program.Do(line);
    }

    protected static void Race() => Do("click Menu.play", "click CarSelect.ChangeCar", "click ModeSelection.oneway", "wait 0.1");

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    protected static bool Active(string name) => Find(name).activeSelf;

    protected static string Text(string name) => Find(name).GetComponent<Text>().text;

    public void Dispose() => File.Delete(prefs);
}
