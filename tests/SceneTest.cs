using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in's state is static, as the engine's is: each test starts from a fresh player and a menu
// where no level was picked.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        Menu.count = 0;
        BusLogic.Parked = BusLogic.Hidesteer = false;
    }

    protected static void Click(Component script, float x, float y)
    {
        GUI.click = (Screen.width * x, Screen.height * y);
        script.gameObject.SendMessage("OnGUI");
    }

    protected static void Press(Component script, KeyCode key)
    {
        Input.held.Add(key);
        Input.pressed.Add(key);
        script.gameObject.SendMessage("Update");
        Input.held.Clear();
        Input.pressed.Clear();
    }
}
