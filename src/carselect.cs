/*
 * Activates the vehicle and camera pair picked through the static carselection.num, and publishes
 * in a static flag whether that vehicle has an extra tyre.
 */
using UnityEngine;

public class carselect : MonoBehaviour {
	public GameObject car;
	public GameObject truck;
	public GameObject tanker;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public static bool extratyre=false;
	// Use this for initialization
	void Start () {
		// num 1 shows tanker with camera3, 2 shows car with camera1, and 3 shows truck with
		// camera2; any other value changes nothing and leaves extratyre at its last value.
		if (carselection.num == 1) {
			extratyre=true;
			car.SetActive (false);
			camera1.SetActive (false);
			truck.SetActive (false);
			camera2.SetActive (false);
			tanker.SetActive (true);
			camera3.SetActive (true);
		} else if (carselection.num == 2) {
			extratyre=false;
			truck.SetActive (false);
			camera2.SetActive (false);
			tanker.SetActive (false);
			camera3.SetActive (false);
			car.SetActive (true);
			camera1.SetActive (true);
		} else if (carselection.num == 3) {
			extratyre=true;
			car.SetActive (false);
			camera1.SetActive (false);
			tanker.SetActive (false);
			camera3.SetActive (false);
			truck.SetActive (true);
			camera2.SetActive (true);
		}


	}

	
	// Update is called once per frame
	void Update () {
		
	}
}
