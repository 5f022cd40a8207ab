/*
 * Draws a full-screen main menu with OnGUI and quits the application when Escape, the Android back
 * key, is held. One button loads build index 1, and the other opens an external page. Both buttons
 * then notify the Spinner object.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class LiveMenu : MonoBehaviour
{
    public GUISkin MyGui;
    public Texture GameTitleTexture;
    public Texture Background;
	public Texture Backframe;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void OnGUI()
    {
        GUI.skin = MyGui;
        // Drawn first, so the frame and title drawn after it appear on top.
        GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), Background);
		GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.34f, Screen.width * 0.30f, Screen.height * 0.4f), Backframe);
        GUI.DrawTexture(new Rect(Screen.width * 0.7f, Screen.height * 0.32f, Screen.width * 0.3f, Screen.height * 0.53f), GameTitleTexture);

        // Find runs in the current scene, returns null when no object named Spinner exists, and
        // this line would then throw; SendMessage also logs an error if nothing handles myload.
        if (GUI.Button(new Rect(Screen.width * 0.0f, Screen.height * 0.43f, Screen.width * 0.35f, Screen.height * 0.1f), string.Empty, MyGui.customStyles[5]))
        {
            Application.LoadLevel(1);
            GameObject.Find("Spinner").SendMessage("myload");
        }
        if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.55f, Screen.width * 0.29f, Screen.height * 0.1f), string.Empty, MyGui.customStyles[6]))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=IXRODOR");
            GameObject.Find("Spinner").SendMessage("myload");
        }
    }
}
