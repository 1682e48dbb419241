using UnityEngine.SceneManagement;

using UnityEngine;

public class Exitgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void Quitter(){

		// Has no effect in the Unity editor; it quits only in a built player.
		Application.Quit ();

	}

}
