/*
 * Button handler that loads the cheese defense scene by name.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class CheeseLvlone : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void Loadcheese(){

		SceneManager.LoadScene ("CritterCrushCheeseDefense");

	}


}
