/*
 * Tests the car-selection and mode-selection screens by feeding commands to the program and
 * reading object states, PlayerPrefs and console output. The tests cover browsing limits, unlock
 * costs that must survive a relaunch, the timed message for too few points, scene navigation, and
 * the steering flags. Each test starts at the Menu with fresh static state and an empty
 * preferences file.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CarSelectionTests : GameTest
{
    /// <summary>
    /// The select button's interactable flag shows whether the current car may be chosen.
    /// </summary>
    static bool Selectable => Find("selelctbu").GetComponent<Button>().interactable;

    [Fact]
    public void BrowsingStopsAtTheEndsAndALockedCarCannotBeSelected()
    {
        // One Next moves from index 0 to 1, SportsCar, which starts locked, so it can't be
        // selected.
        Do("click Menu.play", "click CarSelect.Next");
        Assert.True(Active("SportsCar"));
        Assert.False(Active("WhiteBmw") || Active("Bugati") || Selectable);
        // From index 1, two more Nexts stop at 2, so the index never passes the last car.
        Do("click CarSelect.Next", "click CarSelect.Next");
        Assert.Equal(2, CarSelect.Select);
        Assert.True(Active("Bugati"));
        Assert.False(Active("SportsCar") || Selectable);
        // From index 2, three Pres stop at 0.
        Do("click CarSelect.Pre", "click CarSelect.Pre", "click CarSelect.Pre");
        Assert.Equal(0, CarSelect.Select);
        Assert.True(Active("WhiteBmw") && Selectable);
    }

    [Fact]
    public void UnlockingWithEnoughPointsIsKeptForTheNextStart()
    {
        PlayerPrefs.SetInt("xp", 1000);
        Do("click Menu.play", "click CarSelect.Next", "click CarSelect.Next", "click CarSelect.Unlock2");
        Assert.False(Active("lock2"));
        Assert.True(Selectable);
        // Unlock2 costs 20: 1000 becomes 980. Unlock1 then costs 10: 980 becomes 970.
        Assert.Equal(980, PlayerPrefs.GetInt("xp"));
        Do("click CarSelect.Pre", "click CarSelect.Unlock1");
        Assert.Equal(970, PlayerPrefs.GetInt("xp"));
        Assert.Equal("970", Text("ShowCr"));
        // Launch resets the static state and rereads the same preferences file, so the unlocks can
        // only come from PlayerPrefs.
        Launch();
        Do("click Menu.play", "click CarSelect.Next");
        Assert.False(Active("lock1"));
        Assert.True(Selectable);
        Do("click CarSelect.Next");
        Assert.False(Active("lock2"));
        Assert.True(Selectable);
    }

    [Theory]
    [InlineData(1, 499)]
    [InlineData(2, 999)]
    public void UnlockingWithTooFewPointsChangesNothingAndShowsTheMessageForOneSecond(int car, int points)
    {
        PlayerPrefs.SetInt("xp", points);
        Do("click Menu.play");
        Do(Enumerable.Repeat("click CarSelect.Next", car).ToArray());
        Do("click CarSelect.Unlock" + car);
        Assert.True(Active("msg") && Active("lock" + car));
        Assert.False(Selectable);
        Assert.Equal(points, PlayerPrefs.GetInt("xp"));
        // The message is still up after 54 frames (0.9 s) and gone after another 12 (1.1 s in
        // all).
        Do("wait 0.9");
        Assert.True(Active("msg"));
        Do("wait 0.2");
        Assert.False(Active("msg"));
    }

    [Fact]
    public void ThePointsTotalIsShownInCarSelectionAndInTheRace()
    {
        PlayerPrefs.SetInt("xp", 42);
        Do("click Menu.play");
        Assert.Equal("42", Text("ShowCr"));
        // The race scene builds its own ShowCr label, which must show the same total.
        Race();
        Assert.Equal("42", Text("ShowCr"));
    }

    [Fact]
    public void CarSelectionAndModeSelectionLeadOnAndBack()
    {
        Do("click Menu.play", "click CarSelect.Back");
        Assert.Equal("Menu", Scene);
        // The stub reports no interstitial, so only the request shows in the output.
        Assert.Contains("Heyzap: interstitial asked for", output.ToString());
        Do("click Menu.play", "click CarSelect.ChangeCar");
        Assert.Equal("ModeSelection", Scene);
        Assert.Contains("Heyzap: banner hidden", output.ToString());
        Do("click ModeSelection.back");
        Assert.Equal("car selection", Scene);
        Do("click CarSelect.ChangeCar", "click ModeSelection.oneway");
        Assert.True(Active("loading"));
        Assert.False(Active("music"));
        Do("wait 0.1");
        Assert.Equal("Level1", Scene);
        // Yes on the level's exit dialog returns to the Menu, from which the two-way mode is
        // chosen.
        Do("click levelmaneger.Yes", "click Menu.play", "click CarSelect.ChangeCar", "click ModeSelection.Twoway", "wait 0.1");
        Assert.Equal("Level2", Scene);
    }

    [Fact]
    public void SteeringChoiceSetsOneFlagAtMost()
    {
        var settings = RCC_Settings.Instance;
        // Both flags are preset to true, so the assertion after reaching mode selection shows that
        // both are cleared.
        settings.useAccelerometerForSteering = settings.useSteeringWheelForSteering = true;
        Do("click Menu.play", "click CarSelect.ChangeCar");
        Assert.False(settings.useAccelerometerForSteering || settings.useSteeringWheelForSteering);
        Do("click changecontroll.sensor");
        Assert.True(settings.useAccelerometerForSteering);
        Assert.False(settings.useSteeringWheelForSteering);
        Do("click changecontroll.sensor1");
        Assert.True(settings.useSteeringWheelForSteering);
        Assert.False(settings.useAccelerometerForSteering);
        Do("click changecontroll.sensor2");
        Assert.False(settings.useAccelerometerForSteering || settings.useSteeringWheelForSteering);
    }
}
