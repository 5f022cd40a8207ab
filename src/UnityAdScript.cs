/*
 * Completes a level when this object's collider meets one tagged "parked": it freezes the body,
 * waits 0.1 seconds in a coroutine, then hides steering, mutes audio, unlocks the next level in
 * PlayerPrefs from Menu.count and shows the completion object.
 */
using System.Collections;
using UnityEngine;

public class UnityAdScript : MonoBehaviour {

    public UnityEngine.GameObject LevelCompleted;
   
    void Start () {
    }

	IEnumerator UnityDelay(){
			yield return new WaitForSeconds(2f);
		}

	void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.CompareTag("parked"))
		{
			// Being kinematic keeps physics from moving the body during the delay.
			GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine("Win");
		}
	}

	IEnumerator Win(){
		yield return new WaitForSeconds(0.1f);
		BusLogic.Hidesteer=true;
		AudioListener.volume=0f;
        
		// Each count n from 1 to 11 stores key Level(n+1) as 1; for example, count 3 unlocks
		// Level4, and other counts unlock nothing.
		if (Menu.count == 1) {
			PlayerPrefs.SetInt ("Level2", 1);
		} else if (Menu.count == 2) {
			PlayerPrefs.SetInt ("Level3", 1);
		} else if (Menu.count == 3) {
			PlayerPrefs.SetInt ("Level4", 1);
		} else if (Menu.count == 4) {
			PlayerPrefs.SetInt ("Level5", 1);
		}else if (Menu.count == 5) {
			PlayerPrefs.SetInt ("Level6", 1);
		}else if (Menu.count == 6) {
			PlayerPrefs.SetInt ("Level7", 1);
		}else if (Menu.count == 7) {
			PlayerPrefs.SetInt ("Level8", 1);
		}else if (Menu.count == 8) {
			PlayerPrefs.SetInt ("Level9", 1);
		}else if (Menu.count == 9) {
			PlayerPrefs.SetInt ("Level10", 1);
		}else if (Menu.count == 10) {
			PlayerPrefs.SetInt ("Level11", 1);
		}else if (Menu.count == 11) {
			PlayerPrefs.SetInt ("Level12", 1);
		}
        
            LevelCompleted.SetActive (true);

	}
}
