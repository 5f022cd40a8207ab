// The scenes' objects as the engine loads them: each script on its object, its fields set as the scene sets
// them, blank placeholders for the art. Build index 0 is the splash, 1 the menu, 2 the gameplay.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public class Gameplay
    {
        public GamePlay_Menu menu;
        public Timer timer;
        public UnityAdScript bus;
        public carselect vehicle;
        public GameManager levels;
    }

    public static Loading Splash() => Host.Build<Loading>("Loading");

    public static Menu Menu()
    {
        var menu = Host.Build<Menu>("Menu");
        menu.gameObject.AddComponent<AudioSource>();
        menu.Sound.AddComponent<Image>();
        menu.sprite = new[] { new Sprite(), new Sprite() };
        foreach (var hidden in new[] { menu.btn2, menu.btn3, menu.btn4, menu.btn5, menu.btn6, menu.btn7, menu.btn8,
            menu.btn9, menu.btn10, menu.QuitPanel, menu.loadingScreen })
            hidden.SetActive(false);
        return menu;
    }

    // A terrain of 4x4 cells and 6 layers, all its weight in layer 0.
    public static Terrain Terrain()
    {
        var terrain = new GameObject("Terrain").AddComponent<Terrain>();
        var weights = new float[4, 4, 6];
        for (int y = 0; y < 4; y++)
            for (int x = 0; x < 4; x++)
                weights[y, x, 0] = 1;
        terrain.terrainData = new TerrainData();
        terrain.terrainData.SetAlphamaps(0, 0, weights);
        return terrain;
    }

    public static Gameplay Play()
    {
        var scene = new Gameplay
        {
            menu = Host.Build<GamePlay_Menu>("GamePlay_Menu"),
            timer = Host.Build<Timer>("Timer"),
            bus = Host.Build<UnityAdScript>("Bus"),
            vehicle = Host.Build<carselect>("Vehicles"),
            levels = Host.Build<GameManager>("GameManager"),
        };
        var menu = scene.menu;
        menu.terrain = Terrain();
        menu.StaryNight = new Material();
        foreach (var hidden in new[] { menu.one, menu.two, menu.three, menu.four, menu.five, menu.six, menu.seven,
            menu.eight, menu.nine, menu.ten, menu.HeadLights, menu.LevelComplete, menu.LevelFailed, menu.PauseMenu })
            hidden.SetActive(false);
        menu.LevelComplete.AddComponent<LevelCompleteAds>();
        menu.LevelFailed.AddComponent<LevelFailAds>();
        scene.timer.myText = new GameObject("Time").AddComponent<Text>();
        scene.timer.Levelfailed = menu.LevelFailed;
        scene.bus.gameObject.AddComponent<Rigidbody>();
        scene.bus.LevelCompleted = menu.LevelComplete;
        var levels = scene.levels;
        foreach (var hidden in new[] { levels.lvl1, levels.lvl2, levels.lvl3, levels.lvl4, levels.lvl5, levels.lvl6,
            levels.lvl7, levels.lvl8, levels.lvl9, levels.lvl10 })
            hidden.SetActive(false);
        return scene;
    }

    // The parking spot's trigger, tagged as the scene tags it.
    public static Collider ParkingSpot() => new GameObject("ParkingSpot") { tag = "parked" }.AddComponent<Collider>();

    public static void Start(params Component[] scripts)
    {
        foreach (var script in scripts) script.gameObject.SendMessage("Start");
    }

    // The names of the objects that show, or "none".
    public static string Shown(params GameObject[] objects) =>
        string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name).DefaultIfEmpty("none"));

    // One frame: Update to each object, then LateUpdate.
    public static void Frame(params Component[] scripts)
    {
        foreach (var script in scripts) script.gameObject.SendMessage("Update");
        foreach (var script in scripts) script.gameObject.SendMessage("LateUpdate");
    }
}
