/*
 * Drives the main menu: on start it turns saved level progress into unlocked buttons, restores the
 * sound on/off setting and shows a top banner ad. Button handlers switch between the main panel,
 * the level list and a quit panel, and toggle sound. Picking a level stores its number in the
 * static count and starts a coroutine that shows the loading screen and loads build scene 2.
 * Because count is static, the chosen number outlives that scene change. Ad calls all go through
 * the AdsManager singleton, which must already exist when Start runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Menu : MonoBehaviour {

    AudioSource source;
    public static int scene;

    public GameObject MainPanel;
    public GameObject Stage1Levels;
    public GameObject btn2;
    public GameObject btn3;
    public GameObject btn4;
    public GameObject btn5;
    public GameObject btn6;
    public GameObject btn7;
    public GameObject btn8;
    public GameObject btn9;
    public GameObject btn10;
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;
    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;
    public GameObject QuitPanel;
    public Sprite[] sprite;
    public GameObject Sound;
    public GameObject loadingScreen;
    /// <summary>
    /// Set to 1–12 by the LevelN handlers just before the scene load; holds 0 until a level is
    /// picked.
    /// </summary>
    public static int count = 0;

    int Slidercount;

    /// <summary>
    /// Ad1 and Ad2 each open a fixed store page in the device's browser or store app.
    /// </summary>
    public void Ad1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.dangerous.jeep.drive");
    }
    public void Ad2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.military.jeep.parking");
    }
    void Start () {
        // A level unlocks only when its key holds exactly 1; an unset key reads as 0, so the lock
        // stays shown and the button hidden. Level 1 needs no key, and levels 11 and 12 have no
        // lock check here.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            Lock2.SetActive(false);
            btn2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            Lock3.SetActive(false);
            btn3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            Lock4.SetActive(false);
            btn4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            Lock5.SetActive(false);
            btn5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            Lock6.SetActive(false);
            btn6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            Lock7.SetActive(false);
            btn7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            Lock8.SetActive(false);
            btn8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            Lock9.SetActive(false);
            btn9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            Lock10.SetActive(false);
            btn10.SetActive(true);
        }

        // WaitForSeconds in Load runs on scaled time, so a timeScale of 0 would stall the level
        // load forever.
        Time.timeScale = 1;
        source = GetComponent<AudioSource>();
        Stage1Levels.SetActive(false);

        // Any value other than "off", including the empty default on first launch, counts as on
        // and is written back, so after Start the key is always "on" or "off". sprite[0] is the on
        // icon and sprite[1] the off icon, so the array needs at least two entries.
        if(PlayerPrefs.GetString("sound")!="off")
        {
            AudioListener.volume = 1.0f;
            PlayerPrefs.SetString("sound", "on");
            Sound.GetComponent<Image>().sprite = sprite[0];
        }
        else
        {
            AudioListener.volume = 0.0f;
            PlayerPrefs.SetString("sound", "off");
            Sound.GetComponent<Image>().sprite = sprite[1];
        }

        AdsManager.Instance.ShowBannerAtTop();
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(5);
        Debug.Log("Loading Inactive");
        loadingScreen.SetActive(false);
        MainPanel.SetActive(true);
        yield return new WaitForSeconds(3);
    }

    // Update is called once per frame
    void Update () {
        // Escape opens the quit panel only while the main panel is active; from the level list it
        // does nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MainPanel.activeSelf)
            {
                QuitPanel.SetActive(true);
                AdsManager.Instance.ShowUnityApplovinHeyzapp();
                AdsManager.Instance.ShownativeaddLarge();
            }
        }
	}
    public void loadAds()
    {
    }

    public void Heyzap()
    {
    }
    public void Quit()
    {
        Application.Quit();
    }
    public void DontQuit()
    {
        QuitPanel.SetActive(false);
        // Removes the large native ad that Update showed together with the quit panel.
        AdsManager.Instance.DestroyNativealarge();

    }
    public void Back1()
    {
        MainPanel.SetActive(true);
    }
    public void Back2()
    {
        Stage1Levels.SetActive(false);
        MainPanel.SetActive(true);
    }
    public void Back3()
    {
        MainPanel.SetActive(true);
    }
    public void Play()
    {
        MainPanel.SetActive(false);
        Stage1Levels.SetActive(true);
        // The interstitial is requested on every switch from the main panel to the level list.
        AdsManager.Instance.ShowInterstitial();

    }
    public void Music()
    {
        // Uses the same rule as Start, so an unset key is treated as on and the first press turns
        // sound off.
        if(PlayerPrefs.GetString("sound")!="off")
        {
            Sound.GetComponent<Image>().sprite = sprite[1];
            AudioListener.volume = 0.0f;
            PlayerPrefs.SetString("sound", "off");
        }
        else
        {
            Sound.GetComponent<Image>().sprite = sprite[0];
            AudioListener.volume = 1.0f;
            PlayerPrefs.SetString("sound", "on");
        }
    }
    public void Openurl(string url)
    {
        Application.OpenURL(url);
  
    }
    public void Stage1()
    {
        Stage1Levels.SetActive(true);
    }
    public void Stage2()
    {
       
    }

    /// <summary>
    /// Shows the loading screen, waits one scaled second so it can render, then loads the scene at
    /// build index 2.
    /// </summary>
    IEnumerator Load()
    {
        loadingScreen.SetActive(true);
        yield return new WaitForSeconds(1);
        Application.LoadLevel(2);
    }
    IEnumerator Load2()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(1);
        Application.LoadLevel(3);
    }
    /// <summary>
    /// Setting timeScale after StartCoroutine still takes effect, because the one-second wait is
    /// only checked on later frames.
    /// </summary>
    public void Level1()
    {
        count = 1;
        StartCoroutine("Load");
        Time.timeScale = 1;
    }
    /// <summary>
    /// Level2 to Level12 repeat the Level1 steps with their own number in count; the order of the
    /// timeScale line makes no difference, for the reason given at Level1.
    /// </summary>
    public void Level2()
    {
        Time.timeScale = 1;
        count = 2;
        StartCoroutine("Load");
    }
    public void Level3()
    {
        Time.timeScale = 1;
        count = 3;
        StartCoroutine("Load");
    }
    public void Level4()
    {
        Time.timeScale = 1;
        count = 4;
        StartCoroutine("Load");
    }
    public void Level5()
    {
        Time.timeScale = 1;
        count = 5;
        StartCoroutine("Load");
    }
    public void Level6()
    {
        Time.timeScale = 1;
        count = 6;
        StartCoroutine("Load");
    }
    public void Level7()
    {
        Time.timeScale = 1;
        count = 7;
        StartCoroutine("Load");
    }
    public void Level8()
    {
        Time.timeScale = 1;
        count = 8;
        StartCoroutine("Load");
    }
    public void Level9()
    {
        Time.timeScale = 1;
        count = 9;
        StartCoroutine("Load");
    }
    public void Level10()
    {
        Time.timeScale = 1;
        count = 10;
        StartCoroutine("Load");
    }
    public void Level11()
    {
        Time.timeScale = 1;
        count = 11;
        StartCoroutine("Load");
    }
    public void Level12()
    {
        Time.timeScale = 1;
        count = 12;
        StartCoroutine("Load");
    }
}
