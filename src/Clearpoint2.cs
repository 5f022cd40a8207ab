/*
 * Pauses, fails or clears the level through Unity's OnGUI overlay and trigger callbacks, with the
 * next-level button set to build index 5. Collisions with objects named Clearpoint or
 * Water_Collider raise a flag and stop time. The raised flag makes OnGUI draw a full panel with
 * three buttons on each later GUI event. Leaving a panel goes through a scene load followed by
 * Time.timeScale = 1, except resume, which only lowers gamepause.
 */
using UnityEngine;
using UnityEngine.Advertisements; 

public class Clearpoint2 : MonoBehaviour {
    /// <summary>
    /// OnGUI uses customStyles 0 for the corner button, 1 for reload, 2 for resume, and 3 and 4 for
    /// the two scene-changing buttons, so the skin needs at least five styles.
    /// </summary>
    public GUISkin MySkin;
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
        if (!gameOver && !islevelclear && GUI.Button(new Rect(Screen.width * 0.91f, Screen.height * 0, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, MySkin.customStyles[0]))
        {
            // At a timeScale of 0, scaled time and physics steps stop, which freezes the level
            // while the pause panel is shown.
            Time.timeScale = 0;
            gamepause = true;
        }

        if (gamepause)
        {

            GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), PausePannel);

            // Panel buttons share x = 0.40 and a size of 0.18 on each axis. At 1280x720 that is x
            // = 512 and 230.4 by 129.6 pixels, with tops at 194.4, 280.8 and 367.2 for the y
            // factors 0.27, 0.39 and 0.51.
            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1f;
            }
            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.51f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[2]))
            {
                // Resume leaves the scene as it is and only hides the panel and restarts time.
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
                // Level clear here advances to build index 5.
                Application.LoadLevel(5);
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
    /// Either name sets its flag and zeroes timeScale, which also stops further physics steps until
    /// a panel button resets it.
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
