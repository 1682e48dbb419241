/*
 * Each frame, turns PlayerSelector, which a slider sets through SliderBack, into the number of
 * human seats out of four. Seats 1 to n show their button, hide their CPU object and get cpuplayer
 * false, and the remaining seats get the opposite. The setup is reapplied every frame, so any
 * cpuplayer change made elsewhere is overwritten while this runs. A value other than 0 to 4, such
 * as 2.5 from a slider that is not snapped to whole numbers, matches no branch and leaves the
 * previous setup in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelect : MonoBehaviour {
	public float PlayerSelector = 1f;
	public GameObject button1;
	public GameObject Cpu1;
	public GameObject PlayerArm1;
	public GameObject button2;
	public GameObject Cpu2;
	public GameObject PlayerArm2;
	public GameObject button3;
	public GameObject Cpu3;
	public GameObject PlayerArm3;
	public GameObject button4;
	public GameObject Cpu4;
	public GameObject PlayerArm4;
	public Text currentPlayers;
	ChomperScript player1;
	ChomperScript player2;
	ChomperScript player3;
	ChomperScript player4;

	void Start () 
	{
		// Each arm object must carry a ChomperScript, and the component is fetched only once here.
		player1 = PlayerArm1.GetComponent<ChomperScript>();
		player2 = PlayerArm2.GetComponent<ChomperScript>();
		player3 = PlayerArm3.GetComponent<ChomperScript>();
		player4 = PlayerArm4.GetComponent<ChomperScript>();
	}

	public void SliderBack(float playerslide)
	{
		PlayerSelector = playerslide;
	}
		
	// Update is called once per frame
	void Update () 
	{
		// Shows the raw float, so a non-integer slider value appears as it is.
		currentPlayers.text = "" + PlayerSelector;
		// For example, a value of 2 makes seats 1 and 2 human and seats 3 and 4 CPU.
		if(PlayerSelector == 1)
		{
				button1.SetActive(true);
				Cpu1.SetActive (false);
				player1.cpuplayer = false;
				button2.SetActive (false);
				Cpu2.SetActive (true);
				player2.cpuplayer = true;
				button3.SetActive (false);
				Cpu3.SetActive (true);
				player3.cpuplayer = true;
				button4.SetActive (false);
				Cpu4.SetActive (true);
				player4.cpuplayer = true;
		}
		if(PlayerSelector == 2)
		{
			button1.SetActive(true);
			Cpu1.SetActive (false);
			player1.cpuplayer = false;
			button2.SetActive (true);
			Cpu2.SetActive (false);
			player2.cpuplayer = false;
			button3.SetActive (false);
			Cpu3.SetActive (true);
			player3.cpuplayer = true;
			button4.SetActive (false);
			Cpu4.SetActive (true);
			player4.cpuplayer = true;

		}
		if(PlayerSelector == 3)
		{
			button1.SetActive(true);
			Cpu1.SetActive (false);
			player1.cpuplayer = false;
			button2.SetActive (true);
			Cpu2.SetActive (false);
			player2.cpuplayer = false;
			button3.SetActive (true);
			Cpu3.SetActive (false);
			player3.cpuplayer = false;
			button4.SetActive (false);
			Cpu4.SetActive (true);
			player4.cpuplayer = true;
		}
		if(PlayerSelector == 4)
		{
			button1.SetActive(true);
			Cpu1.SetActive (false);
			player1.cpuplayer = false;
			button2.SetActive (true);
			Cpu2.SetActive (false);
			player2.cpuplayer = false;
			button3.SetActive (true);
			Cpu3.SetActive (false);
			player3.cpuplayer = false;
			button4.SetActive (true);
			Cpu4.SetActive (false);
			player4.cpuplayer = false;
		}
	// A value of 0 hands all four seats to the CPU.
	if(PlayerSelector == 0)
		{
				button1.SetActive(false);
				Cpu1.SetActive (true);
				player1.cpuplayer = true;
				button2.SetActive (false);
				Cpu2.SetActive (true);
				player2.cpuplayer = true;
				button3.SetActive (false);
				Cpu3.SetActive (true);
				player3.cpuplayer = true;
				button4.SetActive (false);
				Cpu4.SetActive (true);
				player4.cpuplayer = true;
		}
	}
}
