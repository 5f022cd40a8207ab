using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour {

	private static AdsManager instance;

	/// <summary>
	/// Created on first access and kept across scene loads, as LevelManager is.
	/// </summary>
	public static AdsManager Instance {
		get {
			if(instance == null){
				GameObject obj = new GameObject("AdsManager");
				instance = obj.AddComponent<AdsManager>();
				DontDestroyOnLoad(obj);
			}

			return instance;
		}
	}

	public void ShowBannerAtTop () {
		Advertisement.ShowBanner ("top");
	}
	public void HideBanner () {
		Advertisement.HideBanner ();
	}
	public void ShownativeaddLarge () {
		Advertisement.ShowNativeLarge ();
	}
	public void DestroyNativealarge () {
		Advertisement.DestroyNativeLarge ();
	}
	public void ShowInterstitial () {
		Advertisement.Show ("interstitial");
	}
	// Each full-screen ad shows under a placement named after its method.
	public void ShowUnityApplovinHeyzapp () {
		Advertisement.Show ("unity-applovin-heyzap");
	}
	public void ShowHeyzappUnity () {
		Advertisement.Show ("heyzap-unity");
	}
	public void ShowUnityAddAndHeyzapp () {
		Advertisement.Show ("unity-heyzap");
	}
}
