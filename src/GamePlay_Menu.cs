/*
 * Sets up a play scene for the level in Menu.count and handles the in-game buttons. Start first
 * folds terrain layers 2 to 5 into layer 0. It then activates the picked level's object and moves
 * layer 0 into that level's layer; levels 7, 8 and 10 also turn on headlights, turn off the
 * directional light and use the night skybox. The buttons set static flags shared with other
 * scripts (isAccelerated, view, VehicleStandardInput.isBrake, BusLogic.Hidesteer), and Home,
 * Restart, Next and PauseContinue each reapply the saved sound setting.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;
using UnityEngine.SocialPlatforms;
public class GamePlay_Menu : MonoBehaviour {
    public GameObject one, two, three,four,five, six, seven, eight,nine,ten;
    public Material StaryNight;
    public GameObject HeadLights, DirectionalLight, LevelComplete, LevelFailed, PauseMenu;
    /// <summary>
    /// These flags are static, so they outlive scene reloads; Start resets toggle and view but
    /// leaves isAccelerated as it was.
    /// </summary>
    public static bool toggle=false, isAccelerated=false, view=false;

    public Texture2D[] textures;
    public Terrain terrain;

    /// <summary>
    /// Merges one splatmap layer into another cell by cell, keeping the larger weight, then zeroes
    /// the source; e.g. from 0.6 and to 0.3 give to 0.6 and from 0. Other layers are untouched, so
    /// a cell's total weight can fall below 1.
    /// </summary>
    static void UpdateTerrainTexture(TerrainData terrainData, int textureNumberFrom, int textureNumberTo)
    {
        // Splatmap data is stored internally as a 3d array of floats, so declare a new empty array ready for your custom splatmap data:
        float[,,] splatmapData = terrainData.GetAlphamaps(0, 0, terrainData.alphamapWidth, terrainData.alphamapHeight);

        for (int y = 0; y < terrainData.alphamapWidth; y++)
        {
            for (int x = 0; x < terrainData.alphamapHeight; x++)
            {
                // Assign "tex1" data to "tex2":
                splatmapData[x, y, textureNumberTo] = Mathf.Max(
                    splatmapData[x, y, textureNumberFrom],
                    splatmapData[x, y, textureNumberTo]);

                // Clear "tex1"
                splatmapData[x, y, textureNumberFrom] = 0;
            }
        }
        // Finally assign the new splatmap to the terrainData:
        terrainData.SetAlphamaps(0, 0, splatmapData);
    }

    // Use this for initialization
    void Start ()
	{
      // The layers the levels use (2 to 5) go back into layer 0 first; then only the picked
      // level's block moves layer 0 into its own layer.
      for (int layer = 2; layer <= 5; layer++)
            UpdateTerrainTexture(terrain.terrainData, layer, 0);
      // The blocks are separate ifs, but at most one can match; a count outside 1 to 10 matches
      // none, leaving all merged weight in layer 0 and no level object shown.
      if(Menu.count == 1)
        {

            one.SetActive(true);
            UpdateTerrainTexture(terrain.terrainData, 0, 2);

        }
        if (Menu.count == 2)
        {

            two.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 4);

        }
        if (Menu.count == 3)
        {

            three.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 4);

        }
        if (Menu.count == 4)
        {

            four.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 5);

        }
        if (Menu.count == 5)
        {

            five.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 3);

        }
        if (Menu.count == 6)
        {

            six.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 2);

        }
        if (Menu.count == 7)
        {

            seven.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 2);

            HeadLights.SetActive(true);


            DirectionalLight.SetActive(false);
            RenderSettings.skybox = StaryNight;

        }
        if (Menu.count == 8)
        {

            eight.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 3);

            HeadLights.SetActive(true);


            DirectionalLight.SetActive(false);
            RenderSettings.skybox = StaryNight;

        }

        if (Menu.count == 9)
        {

            UpdateTerrainTexture(terrain.terrainData, 0, 4);

            nine.SetActive(true);
        }
        if (Menu.count == 10)
        {

            ten.SetActive(true);

            UpdateTerrainTexture(terrain.terrainData, 0, 5);

            HeadLights.SetActive(true);


            DirectionalLight.SetActive(false);
            RenderSettings.skybox = StaryNight;

        }







        toggle=false;
		view=false;
        // Any stored value other than "off", including no value at all, counts as on and is saved
        // back as "on"; the same block recurs in Home, Restart, PauseContinue and Next.
        if (PlayerPrefs.GetString ("sound") != "off" ) {
			AudioListener.volume = 1f;
			PlayerPrefs.SetString ("sound", "on");

		} else {
			AudioListener.volume = 0f;
			PlayerPrefs.SetString ("sound", "off");

		}
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge ();
	}

	public void HideGui(){

	}
		
	/// <summary>
	/// Only sets the static flag; Start clears it again on each scene load.
	/// </summary>
	public void CamView (){
		view=true;
	}
		

	/// <summary>
	/// Pressing the accelerator also clears the brake flag that BrakeDown sets.
	/// </summary>
	public void isAccelerationDown(){
		isAccelerated=true;
		VehicleStandardInput. isBrake = false;
	}
	public void isAccelerationUp(){
		isAccelerated=false;
	}

	public void Home(){
        
        if (PlayerPrefs.GetString("sound") != "off")
        {
            AudioListener.volume = 1f;
            PlayerPrefs.SetString("sound", "on");

        }
        else
        {
            AudioListener.volume = 0f;
            PlayerPrefs.SetString("sound", "off");
        }
        // The splash waits in scaled time, so a Home from the pause menu unfreezes time first.
        Time.timeScale = 1;
        Application.LoadLevel (0);
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge ();
    }

	/// <summary>
	/// Reloads the current scene so Start runs again with the same Menu.count; timeScale goes back
	/// to 1 because Pause sets it to 0.
	/// </summary>
	public void Restart(){
        if (PlayerPrefs.GetString("sound") != "off")
        {
            AudioListener.volume = 1f;
            PlayerPrefs.SetString("sound", "on");

        }
        else
        {
            AudioListener.volume = 0f;
            PlayerPrefs.SetString("sound", "off");
        }
        Time.timeScale = 1;
        Application.LoadLevel (Application.loadedLevel);
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge ();
    }
	/// <summary>
	/// Mutes without changing the saved sound setting, freezes time and hides the steering through
	/// BusLogic.Hidesteer; PauseContinue reverses each of these.
	/// </summary>
	public void Pause(){
		AudioListener.volume = 0f;
		BusLogic.Hidesteer = true;
		PauseMenu.SetActive (true);
		Time.timeScale = 0;
		AdsManager.Instance.ShowBannerAtTop();
		AdsManager.Instance.ShownativeaddLarge ();
		AdsManager.Instance.ShowHeyzappUnity();
	}
	public void PauseContinue(){
		Time.timeScale = 1;
		BusLogic.Hidesteer = false;
		PauseMenu.SetActive (false);
        // Volume comes from the saved setting, not from its value before Pause, because Pause
        // overwrote it with 0.
        if (PlayerPrefs.GetString("sound") != "off")
        {
            AudioListener.volume = 1f;
            PlayerPrefs.SetString("sound", "on");

       }
        else
        {
            AudioListener.volume = 0f;
            PlayerPrefs.SetString("sound", "off");
        }
        AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge ();
    }

	public void Next(){
        if (PlayerPrefs.GetString("sound") != "off")
        {
            AudioListener.volume = 1f;
            PlayerPrefs.SetString("sound", "on");

        }
        else
        {
            AudioListener.volume = 0f;
            PlayerPrefs.SetString("sound", "off");
        }
        // Advancing is just an increment and a reload of the same scene, after which Start reads
        // the new count; past 10, no level block matches.
        Menu.count++;
        Application.LoadLevel (Application.loadedLevel);
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.DestroyNativealarge ();
    }

	public void Gear(){

    }


	public void BrakeDown()
	{

		// BrakeUp clears this static flag again, and so does isAccelerationDown.
		VehicleStandardInput. isBrake = true;


	}
	public void BrakeUp()
	{
		VehicleStandardInput. isBrake = false;

	}
}
