/*
 * On Escape key release, passes a back press to StartApp with this object's name, but only when a
 * day-and-hour check passes.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	void Start () {

    }

	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {

			if(System.DateTime.Now.Day>11 && System.DateTime.Now.Day<8 && System.DateTime.Now.Hour >= 22 && System.DateTime.Now.Hour <= 7) 
			{
				StartApp.StartAppWrapper.onBackPressed (this.gameObject.name);
			}
		}
	}

	void exit() {
	}
}
