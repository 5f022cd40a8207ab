using UnityEngine;

public class GameManager : MonoBehaviour {

	public GameObject lvl1, lvl2,lvl3,lvl4 ,lvl5,lvl6 ,lvl7,lvl8,lvl9,lvl10;

	// Use this for initialization
	void Start () {
		// The level picked in the menu, set by Menu's level buttons and GamePlay_Menu.Next.
		// Level N shows its own object plus level N-2's, e.g. 5 shows lvl3 and lvl5; other values
		// show nothing.
		switch (Menu.count)
		{
		case 1:
			lvl1.SetActive (true);


			break;
		case 2:
			lvl1.SetActive (true);
			lvl2.SetActive (true);



			break;
		case 3:
			lvl2.SetActive (true);
			lvl3.SetActive (true);


			break;
		case 4:
			lvl2.SetActive (true);
			lvl4.SetActive (true);



			break;
		case 5:
			lvl3.SetActive (true);
			lvl5.SetActive (true);



			break;
		case 6:
			lvl4.SetActive (true);
			lvl6.SetActive (true);

			break;
		case 7:
			lvl5.SetActive (true);
			lvl7.SetActive (true);

			break;
		case 8:
			lvl6.SetActive (true);
			lvl8.SetActive (true);


			break;
		case 9:
			lvl7.SetActive (true);
			lvl9.SetActive (true);

			break;
		case 10:
			lvl8.SetActive (true);
			lvl10.SetActive (true);


			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
