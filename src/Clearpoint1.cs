/*
 * Freezes play and shows an end-of-level panel when a trigger contact names a finish or water
 * object, and otherwise offers a corner pause button. State lives in three public booleans that
 * OnGUI reads on every GUI event to choose which panel texture and buttons to draw. Buttons reload
 * the current scene, load a fixed build index, or resume, and each of them restores Time.timeScale
 * to 1. The level-clear next button here loads build index 4.
 */
using UnityEngine;
using UnityEngine.Advertisements; 

public class Clearpoint1 : MonoBehaviour {
    public GUISkin MySkin;
    /// <summary>
    /// Raised only by the corner button and lowered only by the resume button; a scene load
    /// recreates the component with its inspector value.
    /// </summary>
    public bool gamepause;
    public bool gameOver;
    public bool islevelclear;
    public Texture PausePannel;
    public Texture LeveClearPanel;
    public Texture GameOverPanel;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
    void OnGUI()
    {
        // GUI.Button returns true only on the mouse-up event, and Unity calls OnGUI several times
        // per frame, so this block runs once per click.
        if (!gameOver && !islevelclear && GUI.Button(new Rect(Screen.width * 0.91f, Screen.height * 0, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, MySkin.customStyles[0]))
        {
            Time.timeScale = 0;
            gamepause = true;
        }

        if (gamepause)
        {

            GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), PausePannel);

            // loadedLevel is the build index of the scene now running, so this button restarts the
            // same level.
            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1f;
            }
            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.51f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[2]))
            {
                gamepause = false;
                Time.timeScale = 1f;
            }
            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.39f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[3]))
            {
                Application.LoadLevel(1);
                Time.timeScale = 1f;
            }
        }
        if (gameOver)
        {
            // The panel is drawn before its buttons so the buttons sit on top. Its rect spans 0.23
            // to 0.73 of the width, which is 441.6 to 1401.6 pixels on a 1920-wide screen.
            GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), GameOverPanel);

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1f;
            }

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.39f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[4]))
            {
                Application.LoadLevel(0);
                Time.timeScale = 1f;
            }

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.50f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[3]))
            {
                Application.LoadLevel(1);
                Time.timeScale = 1f;
            }
        }

        if (islevelclear)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), LeveClearPanel);

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1f;
            }

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.39f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[4]))
            {
                // Level clear moves on to build index 4. The game-over panel's button with the
                // same style 4 goes to index 0 instead.
                Application.LoadLevel(4);
                Time.timeScale = 1f;
            }

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.51f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[3]))
            {
                Application.LoadLevel(1);
                Time.timeScale = 1f;
            }
        }
    }

    /// <summary>
    /// The two name tests are independent. Contact with an object of any other name changes
    /// nothing.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Clearpoint")
        {
            print("Level Cleared");
            islevelclear = true;
            Time.timeScale = 0f;
        }
        if (col.gameObject.name == "Water_Collider")
        {
            print("Level Failed");
            gameOver = true;
            Time.timeScale = 0f;
        }
    }
}
