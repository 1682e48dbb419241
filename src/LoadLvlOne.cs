/*
 * Loads the title scene only when update is invoked, because Unity does not call this lowercase
 * name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadLvlOne : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void update () {
		SceneManager.LoadScene ("CritterTitleScene");
	}
}
