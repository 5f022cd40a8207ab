// Stand-in for the Unity engine (namespaces UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms): only the
// members the scripts in src/ call, plus the Host class that example/ and tests/ use to play the engine's part.
// Nothing is drawn, simulated or loaded: objects live in memory, the host sends their messages, and what the
// scripts asked of the engine stays in static fields where the host can read it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; }
    public class Text : Component { public string text; }
}

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        public static void DontDestroyOnLoad(GameObject target) => target.persistent = true;

        // A coroutine runs to its end at once: WaitForSeconds does not wait.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, GameObject.anyMethod).Invoke(this, null));
    }

    public class GameObject
    {
        internal const BindingFlags anyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal bool persistent;
        readonly List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }

        // Calls the method of that name, private ones too, on each script of this object, with the value if it takes one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, anyMethod);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Transform : Component
    {
        public System.Numerics.Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            eulerAngles += new System.Numerics.Vector3(xAngle, yAngle, zAngle);
    }

    public class Collider : Component { }
    public class Rigidbody : Component { public bool isKinematic; }
    public class AudioSource : Component { }
    public class Terrain : Component { public TerrainData terrainData; }

    // Alphamaps are indexed [y, x, layer]; the whole map is read and written, whatever the offsets.
    public class TerrainData
    {
        float[,,] alphamaps = new float[0, 0, 0];
        public int alphamapWidth => alphamaps.GetLength(1);
        public int alphamapHeight => alphamaps.GetLength(0);
        public float[,,] GetAlphamaps(int x, int y, int width, int height) => (float[,,])alphamaps.Clone();
        public void SetAlphamaps(int x, int y, float[,,] map) => alphamaps = (float[,,])map.Clone();
    }

    // Art: blank placeholders.
    public class Texture { }
    public class Texture2D : Texture { }
    public class Material { }
    public class Sprite { }
    public class GUIStyle { }
    public class GUISkin { public GUIStyle[] customStyles; }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        // Host side: where the player clicks in this OnGUI pass (the first button under it takes the click),
        // and the text the last Label drew.
        public static (float x, float y)? click;
        public static string label;

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (!(click is (float x, float y)) || x < position.x || x >= position.x + position.width
                || y < position.y || y >= position.y + position.height) return false;
            click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image) { }

        public static void Label(Rect position, string text, string style) => label = text;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // Host side: the keys held, pressed and released in this frame.
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(),
            released = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);
    }

    public static class Application
    {
        public static int loadedLevel;
        // Host side: each level asked for, the last page opened and whether Quit was called.
        public static readonly List<int> loads = new List<int>();
        public static string openedURL;
        public static bool quit;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loads.Add(index);
            Console.WriteLine("LoadLevel " + index);
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            quit = true;
            Console.WriteLine("Quit");
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        // Host side: the frame's real time, which deltaTime scales.
        public static float unscaledDeltaTime = 0.02f;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key) => prefs.TryGetValue(key, out var value) && value is string s ? s : "";
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public enum AndroidActivityIndicatorStyle { DontShow, Large }

    public static class Handheld
    {
        // Host side: the indicator's style and whether it runs.
        public static AndroidActivityIndicatorStyle style;
        public static bool indicatorRunning;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value) => style = value;

        public static void StartActivityIndicator()
        {
            indicatorRunning = true;
            Console.WriteLine("Activity indicator started: " + style);
        }
    }

    // What the player does around the scripts, for example/ and tests/.
    public static class Host
    {
        // An object holding script T, each of its public GameObject fields set to a new active object named
        // after the field, as a scene holds them.
        public static T Build<T>(string name) where T : Component, new()
        {
            var script = new GameObject(name).AddComponent<T>();
            foreach (var field in typeof(T).GetFields())
                if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
                    field.SetValue(script, new GameObject(field.Name));
            return script;
        }

        // Drops the scene's objects; those kept by DontDestroyOnLoad stay.
        public static void UnloadScene() => GameObject.scene.RemoveAll(o => !o.persistent);

        // The engine as the player starts it: nothing saved, loaded, pressed, clicked or shown.
        public static void Reset()
        {
            UnloadScene();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            Time.unscaledDeltaTime = 0.02f;
            AudioListener.volume = 1;
            Application.loadedLevel = 0;
            Application.loads.Clear();
            Application.openedURL = null;
            Application.quit = false;
            Input.held.Clear();
            Input.pressed.Clear();
            Input.released.Clear();
            GUI.click = null;
            GUI.label = null;
            GUI.skin = null;
            Screen.width = 1920;
            Screen.height = 1080;
            RenderSettings.skybox = null;
            Handheld.style = AndroidActivityIndicatorStyle.DontShow;
            Handheld.indicatorRunning = false;
            Advertisements.Advertisement.Reset();
            StartApp.StartAppWrapper.backPressedBy = null;
        }
    }
}
