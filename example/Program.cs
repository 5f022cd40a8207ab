// Plays the engine's part for one round as a player would: after each load it builds the scene that
// Application.loadedLevel names, sends the scripts' messages, presses their buttons and prints what came back.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

// loads starts at -1 so the first pass always runs. A pass that calls LoadLevel adds to
// Application.loads and earns another pass. The round here goes splash (loads 1), menu Level1
// (loads 2), gameplay level 1 and Next (loads 2), gameplay level 2 and Home (loads 0), splash
// (loads 1), then the menu, which loads nothing, so the count stays put and the loop ends.
int loads = -1;
while (Application.loads.Count != loads)
{
    loads = Application.loads.Count;
    // Drops the last scene's objects before the next is built so GameObject.Find cannot match
    // them; objects kept by DontDestroyOnLoad, such as AdsManager's, stay.
    Host.UnloadScene();
    Console.WriteLine($"== scene {Application.loadedLevel}");
    if (Application.loadedLevel == 0) Splash();
    else if (Application.loadedLevel == 1) MainMenu();
    else Gameplay();
}

void Splash()
{
    Console.WriteLine("splash: waits one second");
    Scenes.Start(Scenes.Splash());
}

void MainMenu()
{
    var menu = Scenes.Menu();
    Scenes.Start(menu);
    Console.WriteLine($"menu: level 2 button shown {menu.btn2.activeSelf}, lock shown {menu.Lock2.activeSelf}; " +
        $"sound \"{PlayerPrefs.GetString("sound")}\", volume {AudioListener.volume}; banner at {Advertisement.banner}");
    // Menu.count is static and outlives the scene, so after Home the menu is only shown: nothing
    // is pressed, no level loads and the outer loop stops.
    if (Menu.count > 0) return;
    menu.Play();
    Console.WriteLine($"menu: Play: main panel shown {menu.MainPanel.activeSelf}, level list shown " +
        $"{menu.Stage1Levels.activeSelf}, full-screen ad {Advertisement.shown.Last()}");
    menu.Level1();
    Console.WriteLine($"menu: Level1: level {Menu.count}, loading screen shown {menu.loadingScreen.activeSelf}");
}

void Gameplay()
{
    var scene = Scenes.Play();
    var menu = scene.menu;
    Scenes.Start(menu, scene.timer, scene.bus, scene.vehicle, scene.levels);
    // The whole map comes back as a copy whatever the offsets; weights[0, 0, layer] is the first
    // cell's weight in each of the six layers.
    var weights = menu.terrain.terrainData.GetAlphamaps(0, 0, 4, 4);
    Console.WriteLine($"gameplay: level {Menu.count}: scenery {Scenes.Shown(menu.one, menu.two)}, level objects " +
        $"{Scenes.Shown(scene.levels.lvl1, scene.levels.lvl2)}, terrain weights by layer " +
        string.Join(" ", Enumerable.Range(0, 6).Select(layer => weights[0, 0, layer])) +
        $"; banner at {Advertisement.banner ?? "none"}, native ad {Advertisement.nativeLarge}");
    // One second of real time per frame, which deltaTime then scales by Time.timeScale.
    Time.unscaledDeltaTime = 1;
    for (int frame = 0; frame < 3; frame++)
    {
        Scenes.Frame(menu, scene.timer, scene.bus);
        Console.WriteLine($"gameplay: a second goes by, countdown {scene.timer.myText.text}");
    }
    // Only level 1 is driven to a win; level 2, reached through Next, goes Home instead, which
    // ends the round.
    if (Menu.count == 1)
    {
        Console.WriteLine("gameplay: the bus enters the parking spot");
        // The collider carries the "parked" tag; SendMessage hands it to OnTriggerEnter on every
        // script of the bus object.
        scene.bus.gameObject.SendMessage("OnTriggerEnter", Scenes.ParkingSpot());
        Console.WriteLine($"gameplay: kinematic {scene.bus.GetComponent<Rigidbody>().isKinematic}, steering hidden " +
            $"{BusLogic.Hidesteer}, volume {AudioListener.volume}, \"Level2\" = {PlayerPrefs.GetInt("Level2")}, " +
            $"level-completed panel shown {menu.LevelComplete.activeSelf}; banner at {Advertisement.banner}, " +
            $"native ad {Advertisement.nativeLarge}, full-screen ad {Advertisement.shown.Last()}");
        menu.Next();
        Console.WriteLine($"gameplay: Next: level {Menu.count}");
    }
    else
    {
        menu.Home();
        Console.WriteLine("gameplay: Home");
    }
}
