/*
 * Checks the gameplay scripts against the engine's static state: each test builds scene objects
 * with Scenes.Play or Host.Build, sends them Start, frames or triggers, then asserts on statics
 * such as Application.loads, Time.timeScale, AudioListener.volume and the Advertisement fields.
 * Statics like Menu.count, carselection.num and the GamePlay_Menu flags outlive the objects, so
 * tests set them before building. Several tests replay a button sequence and compare the whole
 * load list, so the order of calls matters.
 */
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GameplayTests : SceneTest
{
    /// <summary>
    /// Sums one layer over all 16 cells of the 4x4 map, row cell / 4 and column cell % 4.
    /// Scenes.Terrain puts weight 1 in layer 0 of each cell, so a layer holding the whole terrain
    /// sums to 16.
    /// </summary>
    static float Weight(GamePlay_Menu menu, int layer)
    {
        var map = menu.terrain.terrainData.GetAlphamaps(0, 0, 4, 4);
        return Enumerable.Range(0, 16).Sum(cell => map[cell / 4, cell % 4, layer]);
    }

    [Fact]
    public void VehicleChoiceCyclesThePreviews()
    {
        // Start is expected to set num to 1; one Update and LateUpdate should turn car by 2 on Y
        // and garaj by 2 on Z.
        var choice = Host.Build<carselection>("carselection");
        Scenes.Start(choice);
        Assert.Equal(1, carselection.num);
        Scenes.Frame(choice);
        Assert.Equal((2f, 2f), (choice.car.transform.eulerAngles.Y, choice.garaj.transform.eulerAngles.Z));
        // Each press steps num 1 to 2 to 3 and back to 1; the preview shown is car at 2, car2 at 3
        // and tanker at 1.
        choice.button();
        Assert.Equal((2, "car"), (carselection.num, Scenes.Shown(choice.car, choice.car2, choice.tanker)));
        choice.button();
        Assert.Equal((3, "car2"), (carselection.num, Scenes.Shown(choice.car, choice.car2, choice.tanker)));
        choice.button();
        Assert.Equal((1, "tanker"), (carselection.num, Scenes.Shown(choice.car, choice.car2, choice.tanker)));
        // back then select should leave loads [0, 2].
        choice.back();
        choice.select();
        Assert.Equal(new[] { 0, 2 }, Application.loads);
    }

    [Theory]
    [InlineData(1, "tanker", "camera3", true)]
    [InlineData(2, "car", "camera1", false)]
    [InlineData(3, "truck", "camera2", true)]
    public void ChosenVehicleDrivesWithItsCamera(int num, string vehicle, string camera, bool extratyre)
    {
        // extratyre starts as the opposite of the expected value, so the assert proves Start sets
        // it: true for tanker and truck, false for car.
        carselection.num = num;
        carselect.extratyre = !extratyre;
        var v = Scenes.Play().vehicle;
        Scenes.Start(v);
        Assert.Equal(vehicle + ", " + camera, Scenes.Shown(v.car, v.truck, v.tanker, v.camera1, v.camera2, v.camera3));
        Assert.Equal(extratyre, carselect.extratyre);
    }

    [Fact]
    public void EachLevelGetsItsOwnTerrainAndLights()
    {
        // Level 1 and level 7 both move all 16 of weight from layer 0 to layer 2; level 7 also
        // shows seven and HeadLights instead of one and DirectionalLight.
        Menu.count = 1;
        var day = Scenes.Play().menu;
        Scenes.Start(day);
        Assert.Equal((0f, 16f), (Weight(day, 0), Weight(day, 2)));
        Assert.Equal("one, DirectionalLight", Scenes.Shown(day.one, day.seven, day.HeadLights, day.DirectionalLight));

        // Clears level 1's objects; the AdsManager object is kept, so the banner and native ad
        // shown next are still up when level 7 starts.
        Host.UnloadScene();
        Menu.count = 7;
        GamePlay_Menu.toggle = GamePlay_Menu.view = true;
        PlayerPrefs.SetString("sound", "off");
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.ShownativeaddLarge();
        var night = Scenes.Play().menu;
        Scenes.Start(night);
        Assert.Equal((0f, 16f), (Weight(night, 0), Weight(night, 2)));
        Assert.Equal("seven, HeadLights", Scenes.Shown(night.one, night.seven, night.HeadLights, night.DirectionalLight));
        // Start is expected to set the skybox, clear toggle and view, mute because "sound" is
        // "off", and take down the banner and native ad.
        Assert.Same(night.StaryNight, RenderSettings.skybox);
        Assert.Equal((false, false, 0f), (GamePlay_Menu.toggle, GamePlay_Menu.view, AudioListener.volume));
        Assert.Equal((null, false), (Advertisement.banner, Advertisement.nativeLarge));
    }

    [Fact]
    public void DriveControlsSetTheirFlags()
    {
        var menu = Scenes.Play().menu;
        menu.BrakeDown();
        Assert.True(VehicleStandardInput.isBrake);
        menu.BrakeUp();
        Assert.False(VehicleStandardInput.isBrake);
        menu.BrakeDown();
        // Pressing acceleration while braking clears isBrake.
        menu.isAccelerationDown();
        Assert.Equal((true, false), (GamePlay_Menu.isAccelerated, VehicleStandardInput.isBrake));
        menu.isAccelerationUp();
        Assert.False(GamePlay_Menu.isAccelerated);
        GamePlay_Menu.view = false;
        menu.CamView();
        Assert.True(GamePlay_Menu.view);
    }

    [Fact]
    public void PauseFreezesAndContinueResumes()
    {
        var menu = Scenes.Play().menu;
        // Pause mutes, hides steering, shows the pause menu, stops time, shows the top banner and
        // native ad and one "heyzap-unity" ad; PauseContinue undoes all but the ad list.
        menu.Pause();
        Assert.Equal((0f, true, true, 0f), (AudioListener.volume, BusLogic.Hidesteer, menu.PauseMenu.activeSelf, Time.timeScale));
        Assert.Equal(("top", true), (Advertisement.banner, Advertisement.nativeLarge));
        Assert.Equal(new[] { "heyzap-unity" }, Advertisement.shown);
        menu.PauseContinue();
        Assert.Equal((1f, false, false, 1f), (AudioListener.volume, BusLogic.Hidesteer, menu.PauseMenu.activeSelf, Time.timeScale));
        Assert.Equal((null, false), (Advertisement.banner, Advertisement.nativeLarge));
    }

    [Fact]
    public void RestartNextAndHomeLoadTheirScene()
    {
        Application.loadedLevel = 2;
        Menu.count = 3;
        PlayerPrefs.SetString("sound", "off");
        var menu = Scenes.Play().menu;
        // Restart resets timeScale to 1 but leaves volume at 0 because "sound" is "off", and hides
        // the banner.
        Time.timeScale = 0;
        AdsManager.Instance.ShowBannerAtTop();
        menu.Restart();
        Assert.Equal((1f, 0f, null), (Time.timeScale, AudioListener.volume, Advertisement.banner));
        menu.Next();
        Assert.Equal(4, Menu.count);
        menu.Pause();
        menu.Home();
        Assert.Equal((false, 1f), (Advertisement.nativeLarge, Time.timeScale));
        // Restart and Next each load scene 2, Home loads 0.
        Assert.Equal(new[] { 2, 2, 0 }, Application.loads);
    }

    [Fact]
    public void CountdownStandsWhileParkedAndFailsOnceAtZero()
    {
        Menu.count = 2;
        var timer = Scenes.Play().timer;
        Scenes.Start(timer);
        // Half a second at level 2 shows "05:59"; while Parked, even 60 seconds leave it
        // unchanged.
        Time.unscaledDeltaTime = 0.5f;
        Scenes.Frame(timer);
        Assert.Equal("05:59", timer.myText.text);
        BusLogic.Parked = true;
        Time.unscaledDeltaTime = 60;
        Scenes.Frame(timer);
        Assert.Equal("05:59", timer.myText.text);

        BusLogic.Parked = false;
        // 360 seconds reach zero: the fail panel shows, the pause button hides, steering hides and
        // sound and time stop.
        Time.unscaledDeltaTime = 360;
        Scenes.Frame(timer);
        Assert.Equal((true, 0f, 0f), (BusLogic.Hidesteer, AudioListener.volume, Time.timeScale));
        Assert.Equal((true, false), (timer.Levelfailed.activeSelf, timer.pausebtn.activeSelf));
        // The pause button is shown again with time running; one more frame must not hide it, so
        // failing happens once.
        timer.pausebtn.SetActive(true);
        Time.timeScale = 1;
        Scenes.Frame(timer);
        Assert.True(timer.pausebtn.activeSelf);
    }

    [Fact]
    public void ParkingWinsTheLevelAndUnlocksTheNext()
    {
        Menu.count = 11;
        var bus = Scenes.Play().bus;
        // An untagged collider does nothing; only the "parked" tag wins.
        bus.gameObject.SendMessage("OnTriggerEnter", new GameObject("Kerb").AddComponent<Collider>());
        Assert.Equal((false, false, false), (bus.GetComponent<Rigidbody>().isKinematic, BusLogic.Hidesteer, bus.LevelCompleted.activeSelf));
        bus.gameObject.SendMessage("OnTriggerEnter", Scenes.ParkingSpot());
        Assert.Equal((true, true, 0f), (bus.GetComponent<Rigidbody>().isKinematic, BusLogic.Hidesteer, AudioListener.volume));
        // At level 11 the win saves "Level12" as 1, the next level, and leaves "Level11" at 0.
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("Level12"), PlayerPrefs.GetInt("Level11")));
        Assert.True(bus.LevelCompleted.activeSelf);
    }

    [Fact]
    public void ResultPanelsShowTheirAdsEachTime()
    {
        var menu = Scenes.Play().menu;
        // Every switch to active sends OnEnable, so showing the panel twice shows its ad twice.
        menu.LevelComplete.SetActive(true);
        menu.LevelComplete.SetActive(false);
        menu.LevelComplete.SetActive(true);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.DestroyNativealarge();
        // The fail panel adds the third "unity-heyzap" and puts the banner and native ad back
        // after they were hidden.
        menu.LevelFailed.SetActive(true);
        Assert.Equal(("top", true), (Advertisement.banner, Advertisement.nativeLarge));
        Assert.Equal(new[] { "unity-heyzap", "unity-heyzap", "unity-heyzap" }, Advertisement.shown);
    }

    [Fact]
    public void ClearPointLevelsPauseClearAndFail()
    {
        // Each clear-point type with the scene its clear should load.
        ClearPointLevel<Clearpoint>(3);
        ClearPointLevel<Clearpoint1>(4);
        ClearPointLevel<Clearpoint2>(5);
        ClearPointLevel<Clearpoint3>(3);
    }

    static T ClearPoint<T>() where T : Component, new()
    {
        var level = Host.Build<T>("Bus");
        // T is known only as Component, so MySkin is set by reflection; five empty styles fill the
        // skin.
        typeof(T).GetField("MySkin").SetValue(level, new GUISkin { customStyles = new GUIStyle[5] });
        return level;
    }

    static void ClearPointLevel<T>(int nextScene) where T : Component, new()
    {
        // Resets between types because Application.loads would otherwise hold the last type's
        // loads.
        Host.Reset();
        var level = ClearPoint<T>();
        Click(level, 0.95f, 0.05f);
        Assert.Equal(0, Time.timeScale);
        Click(level, 0.5f, 0.6f);
        Assert.Equal(1, Time.timeScale);
        Click(level, 0.5f, 0.3f);
        Assert.Empty(Application.loads);
        // The trigger goes by the collider's name, Clearpoint or Water_Collider, and stops time
        // for both.
        level.gameObject.SendMessage("OnTriggerEnter", new GameObject("Clearpoint").AddComponent<Collider>());
        Assert.Equal(0, Time.timeScale);
        Click(level, 0.5f, 0.5f);

        var failing = ClearPoint<T>();
        failing.gameObject.SendMessage("OnTriggerEnter", new GameObject("Water_Collider").AddComponent<Collider>());
        Assert.Equal(0, Time.timeScale);
        Click(failing, 0.5f, 0.47f);
        Press(failing, KeyCode.Escape);
        // The load list must read the clear's scene, then 0, then 1, in the order of the steps
        // above.
        Assert.Equal(new[] { nextScene, 0, 1 }, Application.loads);
    }

    [Fact]
    public void PickedLevelShowsItsObjects()
    {
        // Level5 sets Menu.count to 5; lvl9 is shown beforehand, and Start should add lvl3 and
        // lvl5 without hiding it.
        Scenes.Menu().Level5();
        var levels = Scenes.Play().levels;
        levels.lvl9.SetActive(true);
        Scenes.Start(levels);
        Assert.Equal("lvl3, lvl5, lvl9", Scenes.Shown(levels.lvl1, levels.lvl2, levels.lvl3, levels.lvl4,
            levels.lvl5, levels.lvl6, levels.lvl7, levels.lvl8, levels.lvl9, levels.lvl10));
    }
}
