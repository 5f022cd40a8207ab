/*
 * Tests drive the menu, FPS counter, back-key plugin, player vehicle and level manager scripts by
 * faking clicks, key presses and frame times, then check the static engine state each script
 * leaves behind.
 */
using UnityEngine;
using Xunit;

public class OtherTests : SceneTest
{
    [Fact]
    public void LiveMenuButtonsStartTheSpinner()
    {
        new GameObject("Spinner").AddComponent<Spinner>();
        var live = Host.Build<LiveMenu>("LiveMenu");
        live.MyGui = new GUISkin { customStyles = new GUIStyle[7] };
        // Clicks are fractions of the screen size; the top-centre point hits no button, so nothing
        // loads and no spinner runs.
        Click(live, 0.5f, 0.05f);
        Assert.Equal((0, false), (Application.loads.Count, Handheld.indicatorRunning));
        // This point loads level 1 and starts the large Android spinner.
        Click(live, 0.1f, 0.48f);
        Assert.Equal(new[] { 1 }, Application.loads);
        Assert.Equal((true, AndroidActivityIndicatorStyle.Large), (Handheld.indicatorRunning, Handheld.style));
        Click(live, 0.1f, 0.6f);
        Assert.StartsWith("https://play.google.com/store/apps/developer?id=", Application.openedURL);
        Press(live, KeyCode.Escape);
        Assert.True(Application.quit);
    }

    [Fact]
    public void FpsCounterShowsTheAverageOfEachHalfSecond()
    {
        var fps = Host.Build<FPSCounter>("FPSCounter");
        Scenes.Start(fps);
        Time.unscaledDeltaTime = 0.125f;
        // Only 0.125 s has passed, under half a second, so no label is shown yet.
        Scenes.Frame(fps);
        fps.gameObject.SendMessage("OnGUI");
        Assert.Equal("", GUI.label);
        Time.unscaledDeltaTime = 0.375f;
        // Time now totals 0.5 s, and 5.33 matches the mean of 1/0.125 = 8 and 1/0.375 ≈ 2.67.
        Scenes.Frame(fps);
        fps.gameObject.SendMessage("OnGUI");
        Assert.Equal("5.33 FPS", GUI.label);
    }

    [Fact]
    public void BackKeyAdWindowNeverOpens()
    {
        var plugin = Host.Build<StartAppBackPlugin>("StartAppBackPlugin");
        Input.released.Add(KeyCode.Escape);
        plugin.gameObject.SendMessage("Update");
        Assert.Null(StartApp.StartAppWrapper.backPressedBy);
    }

    [Fact]
    public void PlayerVehicleSubscribesItsTrafficLightHandler()
    {
        var player = Host.Build<TrafficSystemVehiclePlayer>("Player");
        Scenes.Start(player);
        Assert.NotNull(player.hasEnteredTrafficLightTrigger);
    }

    [Fact]
    public void LevelManagerIsOneObjectKeptAcrossScenes()
    {
        var manager = LevelManager.Instance;
        // Unloading the scene keeps the same instance and its named object.
        Host.UnloadScene();
        Assert.Same(manager, LevelManager.Instance);
        Assert.Same(manager.gameObject, GameObject.Find("LevelManager"));
    }
}
