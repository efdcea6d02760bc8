/*
 * Tests the race scenes: the chosen car shown, scoring through trigger messages, losing on a hit
 * or after two seconds off the road, pausing, and the exit dialog. It also checks how the run's
 * points join the stored total on restart, next and main menu. Each test reaches Level1 through
 * Race unless it picks a car first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void TheRaceShowsTheChosenCarScoresOvertakesWithSoundAndShowsTheWin()
    {
        // Two Nexts choose index 2, Bugati, before the race starts.
        Do("click Menu.play", "click CarSelect.Next", "click CarSelect.Next");
        Race();
        Assert.True(Active("Bugati"));
        Assert.False(Active("WhiteBmw") || Active("SportsCar"));
        Assert.True(Find("Rotate").transform.eulerAngles.x > 0);
        // Each "enter scoreex" is one trigger message with the same object: two give a score of 2
        // and 2 stored points.
        Do("enter scoreex", "enter scoreex");
        Assert.Equal("2", Text("score"));
        Assert.Equal("2", Text("score12"));
        Assert.True(Find("car").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(2, PlayerPrefs.GetInt("xp"));
        Do("enter Won");
        Assert.True(Active("youwon"));
        Assert.False(Active("youlose"));
    }

    [Fact]
    public void HittingAnEnemyCarLosesAtOnceAndFreezesOneSecondLater()
    {
        Race();
        Do("hit Enemycar");
        Assert.True(Active("youlose"));
        Assert.Equal(1, Time.timeScale);
        // The freeze comes after one second: not yet at 54 frames, done by 66, when timeScale is
        // 0.01.
        Do("wait 0.9");
        Assert.False(AudioListener.pause);
        Do("wait 0.2");
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void TwoSecondsOffTheRoadLoseAndLeavingTheWallsResetsTheCount()
    {
        Race();
        Do("enter Walls");
        Assert.True(Active("timer"));
        // 1.5 seconds is under the two-second limit, and leaving the walls resets the counter and
        // hides the timer.
        Do("wait 1.5", "exit Walls");
        Assert.False(Active("timer"));
        Assert.Equal(0, LapTimeManager.counter);
        Do("wait 1");
        Assert.False(Active("youlose"));
        Assert.Equal(1, Time.timeScale);
        // 2.1 seconds on the walls passes the limit and loses the race.
        Do("enter Walls", "wait 2.1");
        Assert.True(Active("youlose"));
        Assert.Equal(0.01f, Time.timeScale);
    }

    [Fact]
    public void PauseAndResume()
    {
        Race();
        Do("click levelmaneger.pause");
        Assert.True(Active("GamePause"));
        Assert.Equal(0.01f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Do("click levelmaneger.Resume");
        Assert.False(Active("GamePause") || AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MainMenuAsksFirstAndAddsTheRunsPointsToTheTotal()
    {
        PlayerPrefs.SetInt("xp", 100);
        Race();
        Do("click levelmaneger.MainMenu");
        Assert.True(Active("GameExit"));
        Do("click levelmaneger.No");
        Assert.False(Active("GameExit"));
        Do("enter scoreex");
        Assert.Equal(101, PlayerPrefs.GetInt("xp"));
        // The frozen time and paused audio from losing must be undone by going back to the Menu.
        Do("hit Enemycar", "wait 1.1", "click levelmaneger.Yes");
        Assert.Equal("Menu", Scene);
        Assert.Equal(101, PlayerPrefs.GetInt("xp"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void RestartAndNextChangeTheSceneOnTheNextFrameAndAddTheRunsPointsOnce()
    {
        PlayerPrefs.SetInt("xp", 100);
        Race();
        Do("enter scoreex", "enter scoreex");
        // Restart is called directly, so no frame runs. The points are already added (100 + 2 =
        // 102), but the scene and the score label stay until the next frame.
        Engine.objects.Select(o => o.GetComponent<levelmaneger>()).First(l => l != null).Restart();
        Assert.Equal("2", Text("score"));
        Assert.Equal(102, PlayerPrefs.GetInt("xp"));
        Engine.Frame();
        Assert.Equal("0", Text("score"));
        Assert.Equal("Level1", Scene);
        // The second run scores 1, so next brings the total to 103.
        Do("wait 0.1", "enter scoreex", "enter Walls", "wait 2.1", "click levelmaneger.next");
        Assert.Equal("Level2", Scene);
        Assert.Equal("4", PlayerPrefs.GetString("savedlevel"));
        Assert.Equal(103, PlayerPrefs.GetInt("xp"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, LapTimeManager.counter);
        Do("wait 0.1");
        Assert.Equal("103", Text("ShowCr"));
        // This run scored nothing, so restarting leaves the total at 103.
        Do("click levelmaneger.Restart", "wait 0.1");
        Assert.Equal(103, PlayerPrefs.GetInt("xp"));
    }
}
