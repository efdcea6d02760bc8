/*
 * Tests the Menu scene: consent answers and whether they are kept for the next start, how starting
 * the menu resets time, audio and the ad SDKs, the store and privacy links, the back-button exit
 * dialog, and the settings panel. Assertions read object states, static engine values and the
 * console output.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void ConsentGivenStartsTheMenuAtOnceFromTheNextStart()
    {
        // Both the panel's Yes and the menu's Panelyes report consent, hence the count of two.
        Do("click PanelScript.Yes", "click Menu.Panelyes");
        // Splitting on the phrase gives one piece more than the number of times it appears.
        Assert.Equal(2, output.ToString().Split("Heyzap: consent given").Length - 1);
        Assert.False(Active("startPanel") || Active("paneloff"));
        // With consent kept in the preferences file, the first frame after relaunch already shows
        // mainscript.
        Launch();
        Assert.True(Active("mainscript"));
        Assert.False(Active("startPanel") || Active("paneloff"));
    }

    [Fact]
    public void ConsentDeclinedShowsBothPanelsAgainAtTheNextStart()
    {
        Do("click PanelScript.NO", "click Menu.Panelno");
        Assert.Equal(2, output.ToString().Split("Heyzap: consent refused").Length - 1);
        Assert.True(Active("mainscript"));
        Assert.False(Active("startPanel") || Active("paneloff"));
        Launch();
        Assert.True(Active("startPanel"));
        Assert.False(Active("mainscript"));
        Do("click PanelScript.NO");
        Assert.True(Active("paneloff"));
    }

    [Fact]
    public void MenuStartStartsTheAdsAndRestoresTimeAndAudio()
    {
        // Time and audio are set to frozen values first, so the assertions show that accepting
        // consent restores them.
        Time.timeScale = 0.01f;
        AudioListener.pause = true;
        Do("click PanelScript.Yes");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Contains("Chartboost: interstitial cached at Default", output.ToString());
        Assert.Contains("Heyzap: started with id YOUR_HEYZAP_PUBLISHER_ID", output.ToString());
        Assert.Contains("Heyzap: banner shown at the top", output.ToString());
    }

    [Fact]
    public void PlayMoreGamesFeedbackAndPrivacy()
    {
        Do("click Menu.moregames", "click Menu.feedback", "click Settings.privcy");
        // These checks only look at the OpenURL output for the developer's store page, the game's
        // page and the privacy page.
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
        Assert.Contains("developer?id=com.example.city_car_racing_highway_rush_rider", output.ToString());
        Assert.Contains("OpenURL: https://privacy.example/privacy-policy", output.ToString());
        Do("click Menu.play");
        Assert.Equal("car selection", Scene);
    }

    [Fact]
    public void BackButtonOpensTheExitDialogWhereNoClosesItAndYesQuits()
    {
        // Escape is only read by Update on an active object, and mainscript is built inactive, so
        // the consent click comes first.
        Do("click PanelScript.Yes", "key Escape");
        Assert.True(Active("gameexit"));
        Assert.Contains("Chartboost: interstitial asked for at Default", output.ToString());
        Do("click Menu.No");
        Assert.False(Active("gameexit") || Application.hasQuit);
        Do("key Escape", "click Menu.Yes");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void SettingsPanelOpensClosesAndShowsTheAdsInfo()
    {
        Do("click Settings.setting");
        Assert.True(Active("settingpanle") && Active("sb2"));
        Assert.False(Active("sb1"));
        Do("click Settings.setting1");
        Assert.False(Active("settingpanle") || Active("sb2"));
        Assert.True(Active("sb1"));
        Do("click Settings.Adsinfo");
        Assert.True(Active("HEyzappanel"));
    }
}
