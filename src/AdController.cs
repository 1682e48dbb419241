using UnityEngine;

public class AdController : MonoBehaviour {

	public Adtest adTester;

	// Use this for initialization
	void Start () {
		// Survives scene loads, so one banner stays up across scenes.
		DontDestroyOnLoad(gameObject);
		adTester.showBannerAd ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
