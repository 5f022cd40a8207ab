using UnityEngine;

public class BusLogic : MonoBehaviour {

	// Parked stops the Timer's countdown; Hidesteer is set while the steering controls are hidden.
	public static bool Parked, Hidesteer;
}
