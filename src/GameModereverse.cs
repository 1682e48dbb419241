/*
 * Button handler that shows buttons 1 to 3 and hides 4 to 6, the reverse of GameModes.
 */
using UnityEngine;

public class GameModereverse : MonoBehaviour {

	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject button5;
	public GameObject button6;

	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// All six objects are set on every call, so the result does not depend on the earlier state.
	/// </summary>
	public void GameMenuButton(){

		button1.SetActive (true);
		button2.SetActive (true);
		button3.SetActive (true);
		button4.SetActive (false);
		button5.SetActive (false);
		button6.SetActive (false);

	}
	// Update is called once per frame
	void Update () {
		
	}
}
