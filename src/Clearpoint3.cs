/*
 * Shows pause, game-over and level-clear panels over a running level, using immediate-mode GUI
 * driven by three public flags. Trigger contacts with the finish or water objects set a flag and
 * zero Time.timeScale. OnGUI then draws that flag's panel and reacts to its buttons. The
 * level-clear next button loads build index 3, and Escape in Update requests build index 1 at any
 * moment.
 */
using UnityEngine;
using UnityEngine.Advertisements; 

public class Clearpoint3 : MonoBehaviour {
    public GUISkin MySkin;
    public bool gamepause;
    public bool gameOver;
    /// <summary>
    /// Set only by OnTriggerEnter and never lowered here. While it is true, the corner pause button
    /// is hidden and the level-clear panel is drawn on every GUI pass.
    /// </summary>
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
        // Escape is checked every frame regardless of the panel flags, so it works while paused or
        // after the level ends.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
    void OnGUI()
    {
        // Pressing again while already paused changes nothing, because both assignments repeat the
        // current values.
        if (!gameOver && !islevelclear && GUI.Button(new Rect(Screen.width * 0.91f, Screen.height * 0, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, MySkin.customStyles[0]))
        {
            Time.timeScale = 0;
            gamepause = true;
        }

        if (gamepause)
        {

            GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), PausePannel);

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
            {
                // The timeScale reset runs after the load request because the value is global and
                // outlives the scene.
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
            // The three panel blocks are separate ifs, so every true flag draws its own panel in
            // the order pause, game over, level clear, with later panels on top.
            GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), LeveClearPanel);

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
            {
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1f;
            }

            if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.39f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[4]))
            {
                // Level clear here loads build index 3.
                Application.LoadLevel(3);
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
    /// A trigger touch with the finish object ends the level as cleared, and one with the water
    /// object ends it as failed, each freezing time.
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
