using UnityEngine;

public class demoTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
    /// <summary>
    /// Both methods are empty, so calling either has no effect.
    /// </summary>
    public void NativeLarge()
    {
       
    }
    public void NativeSmall()
    {
      
    }
}
