using UnityEngine;

public class MenuHelper : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Undoes any pause on every frame while this object is active.
		Time.timeScale = 1;
	}
}
