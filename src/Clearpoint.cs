/*
 * Drives one level's overlay menus with Unity's immediate-mode GUI, using three public flags as
 * shared state. OnTriggerEnter sets gameOver or islevelclear and sets Time.timeScale to 0. OnGUI
 * reads the flags on each GUI event, draws the matching panel texture and handles its buttons. A
 * panel button either loads a scene by build index and sets Time.timeScale back to 1, or, for
 * resume, only clears the pause flag.
 */
using UnityEngine;
using UnityEngine.Advertisements; 

public class Clearpoint : MonoBehaviour {
    /// <summary>
    /// OnGUI indexes customStyles 0 to 4 without checks, so the skin must hold at least five custom
    /// styles.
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
        // GetKey stays true on every frame the key is held, and Unity reports the Android back
        // button as Escape.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }
   
    void OnGUI()
    {
       // The flag tests run first, so the && short-circuits and the corner button is not even
       // created once the level has ended. Sizes are screen fractions: at 1920x1080 the button
       // starts at x = 1747.2, y = 0 and is 192 by 108 pixels.
       if (!gameOver && !islevelclear && GUI.Button(new Rect(Screen.width * 0.91f, Screen.height * 0,Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, MySkin.customStyles[0]))
       {
                Time.timeScale = 0;
                gamepause = true;
       }

       if (gamepause)
       {

           GUI.DrawTexture(new Rect(Screen.width * 0.23f, Screen.height * 0.12f, Screen.width * 0.5f, Screen.height * 0.7f), PausePannel);

           if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.27f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[1]))
           {
               // Time.timeScale is global and carries over into the next scene, so it is put back
               // to 1 after the reload request; otherwise the loaded scene would start frozen.
               Application.LoadLevel(Application.loadedLevel);
               Time.timeScale = 1f;
           }
           if (GUI.Button(new Rect(Screen.width * 0.40f, Screen.height * 0.51f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, MySkin.customStyles[2]))
           {
               // Lowering the flag hides the panel from the next GUI pass on, and the scene keeps
               // running.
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
    /// Unity calls this only when one collider is a trigger and one of the two bodies has a
    /// Rigidbody. The test is an exact match on the other object's name, so renaming that scene
    /// object silently stops the check.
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
