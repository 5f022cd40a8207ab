/*
 * Requests the same three AdsManager displays whenever this component becomes enabled.
 */
using UnityEngine;

public class LevelFailAds : MonoBehaviour {

	void OnEnable () {
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.ShownativeaddLarge();
        AdsManager.Instance.ShowUnityAddAndHeyzapp();
	}
	
	void OnDisable () {

    }
    }
