/*
 * Shows a rating prompt until the player has answered once, which is tracked by the HasSeen pref.
 * Opening the store through either PlayStore1 or PlayStoreWeb also saves Adfree as 5, while
 * nothanks only hides the prompt.
 */
using UnityEngine;

public class RateUsFree : MonoBehaviour {
	public int Rated;
	public int HasSeen;
	public GameObject Canvas1;
	public int Adfree;
	public GameObject AdCon;
	// Use this for initialization
	void Start () {
		HasSeen = PlayerPrefs.GetInt ("HasSeen", 0);
		Adfree = PlayerPrefs.GetInt ("Adfree", 0);
		// Looks up the object named admob by name, so it has to exist in a loaded scene.
		AdCon = GameObject.Find ("admob");
		if(HasSeen == 1)
		{
			Canvas1.SetActive (false);
		}
		
	}
	public void PlayStore1()
	{
		Application.OpenURL("market://details?id=com.RenteRio.AngryAngryRobots");
		Adfree = 5;
		PlayerPrefs.SetInt ("Adfree", Adfree);
		HasSeen = 1;
		PlayerPrefs.SetInt ("HasSeen", HasSeen);
		Canvas1.SetActive (false);
		PlayerPrefs.Save ();

	}
	public void PlayStoreWeb()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.RenteRio.AngryAngryRobots");
		Adfree = 5;
		PlayerPrefs.SetInt ("Adfree", Adfree);
		HasSeen = 1;
		PlayerPrefs.SetInt ("HasSeen", HasSeen);
		Canvas1.SetActive (false);
		PlayerPrefs.Save ();

	}
	public void nothanks()
	{
		Canvas1.SetActive (false);
		HasSeen = 1;
		PlayerPrefs.SetInt ("HasSeen", HasSeen);
		PlayerPrefs.Save ();
	}
	
	// Update is called once per frame
	void Update () {
		// While Adfree is 5, including when it was loaded from the saved pref at Start, the admob
		// object is destroyed.
		if(Adfree == 5)
		{
			Destroy (AdCon);
		}
	}
}
