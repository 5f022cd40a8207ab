using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {


	// Use this for initialization
	void Start () {
		StartCoroutine (loading ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator  loading (){
		// Scaled one-second wait, then build index 1 loads.
		yield return new WaitForSeconds (1f);
		Application.LoadLevel(1);
	}
}
