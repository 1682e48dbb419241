using UnityEngine;

public class PlayerPrefClear : MonoBehaviour {
	public bool deletePlayerPref;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// While this is set, every saved key, high score included, is wiped each frame.
		if (deletePlayerPref){
			PlayerPrefs.DeleteAll();
			PlayerPrefs.Save ();
		}
	}
}
