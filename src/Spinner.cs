using UnityEngine;

public class Spinner : MonoBehaviour {

	// Sent by LiveMenu's buttons: starts the large activity indicator, as Menu's Load2 does.
	void myload () {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
