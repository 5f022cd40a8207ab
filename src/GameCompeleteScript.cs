using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class GameCompeleteScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Called only if one collider is a trigger and one side has a rigidbody.
	/// </summary>
	void OnTriggerEnter (Collider other1)
	{

	}
}
