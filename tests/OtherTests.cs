using UnityEngine;
using Xunit;

public class OtherTests : SceneTest
{
    [Fact]
    public void FpsCounterShowsTheAverageOfEachHalfSecond()
    {
        var fps = Host.Build<FPSCounter>("FPSCounter");
        Scenes.Start(fps);
        Time.unscaledDeltaTime = 0.125f;
        Scenes.Frame(fps);
        fps.gameObject.SendMessage("OnGUI");
        Assert.Equal("", GUI.label);
        Time.unscaledDeltaTime = 0.375f;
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
        Host.UnloadScene();
        Assert.Same(manager, LevelManager.Instance);
        Assert.Same(manager.gameObject, GameObject.Find("LevelManager"));
    }
}
