/*
 * On start, reads a saved flag for each of levels 2 to 9 and level 10, and shows either that
 * level's object or its lock object, never both; level 1 has no entry here and is not touched.
 */
using UnityEngine;

public class LevelSetting : MonoBehaviour {
	
	public GameObject lvl2, lvl3, lvl4,lvl5, lvl6, lvl7, lvl8,lvl9,lvl10,lvl2lock, lvl3lock, lvl4lock,lvl5lock, lvl6lock, lvl7lock, lvl8lock,lvl9lock,lvl10lock;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so a level never saved as 1 shows its lock; any
		// stored value other than exactly 1 also counts as locked.
		if (PlayerPrefs.GetInt ("Level2")==1) {
			lvl2.SetActive(true);
			lvl2lock.SetActive(false);
		} else {
			// Both objects are set in each branch, so the result does not depend on which of them
			// the scene starts with active.
			lvl2.SetActive(false);
			lvl2lock.SetActive(true);
		}
	
		if (PlayerPrefs.GetInt ("Level3")==1) {
			lvl3.SetActive(true);
			lvl3lock.SetActive(false);
		} else {
			lvl3.SetActive(false);
			lvl3lock.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Level4")==1) {
			lvl4.SetActive(true);
			lvl4lock.SetActive(false);
		} else {
			lvl4.SetActive(false);
			lvl4lock.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Level5")==1) {
			lvl5.SetActive(true);
			lvl5lock.SetActive(false);
		} else {
			lvl5.SetActive(false);
			lvl5lock.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("Level6")==1) {
			lvl6.SetActive(true);
			lvl6lock.SetActive(false);
		} else {
			lvl6.SetActive(false);
			lvl6lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Level7")==1) {
			lvl7.SetActive(true);
			lvl7lock.SetActive(false);
		} else {
			lvl7.SetActive(false);
			lvl7lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Level8")==1) {
			lvl8.SetActive(true);
			lvl8lock.SetActive(false);
		} else {
			lvl8.SetActive(false);
			lvl8lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("Level9")==1) {
			lvl9.SetActive(true);
			lvl9lock.SetActive(false);
		} else {
			lvl9.SetActive(false);
			lvl9lock.SetActive(true);
		}
		// Keys are "Level" plus the level number, the names UnityAdScript stores unlocks under.
		if (PlayerPrefs.GetInt ("Level10")==1) {
			lvl10.SetActive(true);
			lvl10lock.SetActive(false);
		} else {
			lvl10.SetActive(false);
			lvl10lock.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
