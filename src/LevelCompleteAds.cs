/*
 * Asks the shared AdsManager for three ad displays each time this component is enabled.
 */
using UnityEngine;

public class LevelCompleteAds : MonoBehaviour {

	void OnEnable () {
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.ShownativeaddLarge();
        AdsManager.Instance.ShowUnityAddAndHeyzapp();
	
	}
	
	void OnDisable () {

    }
}
