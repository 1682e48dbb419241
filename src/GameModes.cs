/*
 * Button handler that hides buttons 1 to 3 and shows 4 to 6, setting all six on every call.
 */
using UnityEngine;

public class GameModes : MonoBehaviour {

	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject button5;
	public GameObject button6;

	// Use this for initialization
	void Start () {
		
	}
	public void GameMenuButton(){

		button1.SetActive (false);
		button2.SetActive (false);
		button3.SetActive (false);
		button4.SetActive (true);
		button5.SetActive (true);
		button6.SetActive (true);

	}
}
