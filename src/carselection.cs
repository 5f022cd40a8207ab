/*
 * Selection screen that spins its displayed models every frame and cycles the static choice num,
 * which carselect reads.
 */
using UnityEngine;

public class carselection : MonoBehaviour {
	public GameObject garaj;
	public GameObject car;
	public GameObject car2;
	public GameObject tanker;
	bool toggle;
	public static int num;

		
	// Use this for initialization
	void Start () {
		// Each time this runs, the choice resets to 1.
		num = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		car.transform.Rotate (0, 2, 0);
		garaj.transform.Rotate (0, 0, 2);
		car2.transform.Rotate (0, 2, 0);
		tanker.transform.Rotate (0, 2, 0);
	}

	public void button(){
		// Cycles 1, 2, 3 and back to 1, showing car, then car2, then tanker.
		if (num == 1) {
			num = 2;
			car2.SetActive (false);
			tanker.SetActive (false);
			car.SetActive (true);
		} else if (num == 2) {
			num = 3;
			car.SetActive (false);
			tanker.SetActive (false);
			car2.SetActive (true);
		} else if (num == 3) {
			num = 1;
			car2.SetActive (false);
			car.SetActive (false);
			tanker.SetActive (true);
		}
	}

	
	public void back(){
		Application.LoadLevel (0);
	}

	public void select(){
		Application.LoadLevel (2);
	}	
}
