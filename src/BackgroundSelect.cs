/*
 * Shows one of six background objects and its name, chosen by a slider value. SliderBack only
 * stores the value. Every frame, Update activates the matching BackN, hides the other five and
 * sets the label.
 */
using UnityEngine.UI;
using UnityEngine;

public class BackgroundSelect : MonoBehaviour {

	public GameObject Back1; 
	public GameObject Back2;
	public GameObject Back3;
	public GameObject Back4;
	public GameObject Back5;
	public GameObject Back6;

	public float selector;

	public Text backtext;

	// Use this for initialization
	void Start () {
		


	}

	/// <summary>
	/// Stores the raw slider value. Update compares it exactly against 1 to 6, so a value like 2.5
	/// leaves the last shown background in place.
	/// </summary>
	public void SliderBack(float backslide)
	{
		selector = backslide;

	}

	// Update is called once per frame
	void Update () {



		// The checks are separate ifs, but at most one can match. For 0 or any value outside 1 to
		// 6, no branch runs and nothing changes.
		if (selector == 1)
		{
			Back1.SetActive (true);
			Back2.SetActive (false);
			Back3.SetActive (false);
			Back4.SetActive (false);
			Back5.SetActive (false);
			Back6.SetActive (false);
			backtext.text = "None";


		}

		if (selector == 2)
		{
			Back1.SetActive (false);
			Back2.SetActive (true);
			Back3.SetActive (false);
			Back4.SetActive (false);
			Back5.SetActive (false);
			Back6.SetActive (false);
			backtext.text = "Clouds";

		}

		if (selector == 3)
		{
			Back1.SetActive (false);
			Back2.SetActive (false);
			Back3.SetActive (true);
			Back4.SetActive (false);
			Back5.SetActive (false);
			Back6.SetActive (false);
			backtext.text = "Space";

		}
		if (selector == 4)
		{
			Back1.SetActive (false);
			Back2.SetActive (false);
			Back3.SetActive (false);
			Back4.SetActive (true);
			Back5.SetActive (false);
			Back6.SetActive (false);
			backtext.text = "Circuit";

		}

		if (selector == 5)
		{
			Back1.SetActive (false);
			Back2.SetActive (false);
			Back3.SetActive (false);
			Back4.SetActive (false);
			Back5.SetActive (true);
			Back6.SetActive (false);
			backtext.text = "Grass";

		}
		if (selector == 6)
		{
			Back1.SetActive (false);
			Back2.SetActive (false);
			Back3.SetActive (false);
			Back4.SetActive (false);
			Back5.SetActive (false);
			Back6.SetActive (true);
		    backtext.text = "Diamond Plate";

		
		}



	}
}
