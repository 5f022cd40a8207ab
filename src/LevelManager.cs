/*
 * Lazily created singleton: the first read of Instance builds a GameObject holding this component
 * and keeps it across scene loads.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	
	public int currLevel = 1;
	
	private static LevelManager instance;

	public static LevelManager Instance {
		get {
			if(instance == null){
				GameObject obj = new GameObject("LevelManager");
				instance = obj.AddComponent<LevelManager>();
				DontDestroyOnLoad(obj);
			}
			
			return instance;
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}
}
