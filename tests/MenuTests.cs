/*
 * Checks the splash and menu scripts: each test builds the Menu scene through Scenes.Menu,
 * sometimes sends Start, presses buttons by calling their methods and reads back the panels, saved
 * prefs, audio volume, loads and ads. Saved prefs set before Start decide which level buttons and
 * sound icon show.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SplashLoadsTheMenu()
    {
        // The splash coroutine runs to its end at once, so its LoadLevel(1) lands before the
        // assert.
        Scenes.Start(Scenes.Splash());
        Assert.Equal(new[] { 1 }, Application.loads);
    }

    [Fact]
    public void MenuOpensWithTheSavedUnlocksAndSound()
    {
        // Only a saved value of 1 unlocks: Level3 holds 2 and stays locked.
        PlayerPrefs.SetInt("Level2", 1);
        PlayerPrefs.SetInt("Level3", 2);
        Time.timeScale = 0;
        var menu = Scenes.Menu();
        Scenes.Start(menu);
        Assert.Equal((true, false), (menu.btn2.activeSelf, menu.Lock2.activeSelf));
        Assert.Equal((false, true), (menu.btn3.activeSelf, menu.Lock3.activeSelf));
        Assert.False(menu.Stage1Levels.activeSelf);
        // Start resets timeScale from 0 to 1 and, with no "sound" saved (GetString gives ""),
        // saves "on" and shows sprite[0].
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
        Assert.Same(menu.sprite[0], menu.Sound.GetComponent<Image>().sprite);
        Assert.Equal("on", PlayerPrefs.GetString("sound"));
        Assert.Equal("top", Advertisement.banner);
    }

    [Fact]
    public void SoundSavedOffOpensMutedAndMusicTogglesIt()
    {
        PlayerPrefs.SetString("sound", "off");
        var menu = Scenes.Menu();
        Scenes.Start(menu);
        var icon = menu.Sound.GetComponent<Image>();
        Assert.Equal((0f, menu.sprite[1]), (AudioListener.volume, icon.sprite));
        // Music flips volume, icon and the saved "sound" each press: 0 to 1 to 0.
        menu.Music();
        Assert.Equal((1f, menu.sprite[0], "on"), (AudioListener.volume, icon.sprite, PlayerPrefs.GetString("sound")));
        menu.Music();
        Assert.Equal((0f, menu.sprite[1], "off"), (AudioListener.volume, icon.sprite, PlayerPrefs.GetString("sound")));
    }

    [Fact]
    public void PanelButtonsSwitchPanels()
    {
        var menu = Scenes.Menu();
        Scenes.Start(menu);
        // Play also shows one interstitial; each Back button shows the main panel again.
        menu.Play();
        Assert.Equal((false, true), (menu.MainPanel.activeSelf, menu.Stage1Levels.activeSelf));
        Assert.Equal(new[] { "interstitial" }, Advertisement.shown);
        menu.Back2();
        Assert.Equal((true, false), (menu.MainPanel.activeSelf, menu.Stage1Levels.activeSelf));
        menu.Stage1();
        Assert.True(menu.Stage1Levels.activeSelf);
        menu.MainPanel.SetActive(false);
        menu.Back1();
        Assert.True(menu.MainPanel.activeSelf);
        menu.MainPanel.SetActive(false);
        menu.Back3();
        Assert.True(menu.MainPanel.activeSelf);
    }

    [Fact]
    public void PickingALevelLoadsTheGameplay()
    {
        var menu = Scenes.Menu();
        // No Start is needed: Level12 sets count 12, shows the loading screen and loads scene 2.
        menu.Level12();
        Assert.Equal(12, Menu.count);
        Assert.True(menu.loadingScreen.activeSelf);
        Assert.Equal(new[] { 2 }, Application.loads);
    }

    [Fact]
    public void EscapeOnTheMainPanelAsksBeforeQuitting()
    {
        var menu = Scenes.Menu();
        Scenes.Start(menu);
        // Escape on the main panel opens the quit panel with a full-screen and a native ad;
        // DontQuit closes both without quitting.
        Press(menu, KeyCode.Escape);
        Assert.True(menu.QuitPanel.activeSelf);
        Assert.Equal(new[] { "unity-applovin-heyzap" }, Advertisement.shown);
        Assert.True(Advertisement.nativeLarge);
        menu.DontQuit();
        Assert.Equal((false, false, false), (menu.QuitPanel.activeSelf, Advertisement.nativeLarge, Application.quit));
        menu.Quit();
        Assert.True(Application.quit);
    }

    [Fact]
    public void EscapeOnTheLevelListDoesNothing()
    {
        var menu = Scenes.Menu();
        Scenes.Start(menu);
        menu.Play();
        // After Play the main panel is hidden, so Escape opens nothing.
        Press(menu, KeyCode.Escape);
        Assert.Equal((false, false), (menu.QuitPanel.activeSelf, Advertisement.nativeLarge));
    }

    [Fact]
    public void StoreLinksOpenTheirPages()
    {
        var menu = Scenes.Menu();
        menu.Openurl("https://example.com/game");
        Assert.Equal("https://example.com/game", Application.openedURL);
        // Ad1 and Ad2 open different Play Store pages.
        menu.Ad1();
        var first = Application.openedURL;
        menu.Ad2();
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", first);
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
        Assert.NotEqual(first, Application.openedURL);
    }

    [Fact]
    public void LevelSelectShowsTheLevelsWon()
    {
        Menu.count = 2;
        // Winning level 2 saves "Level3" as 1, so LevelSetting unlocks lvl3 and keeps lvl4 locked.
        Scenes.Play().bus.gameObject.SendMessage("OnTriggerEnter", Scenes.ParkingSpot());
        var levels = Host.Build<LevelSetting>("LevelSetting");
        Scenes.Start(levels);
        Assert.Equal((true, false), (levels.lvl3.activeSelf, levels.lvl3lock.activeSelf));
        Assert.Equal((false, true), (levels.lvl4.activeSelf, levels.lvl4lock.activeSelf));
    }
}
