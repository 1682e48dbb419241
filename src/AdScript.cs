/*
 * Shows one interstitial ad per game over, unless the saved Adfree preference is nonzero. Start
 * reads the flag. When the flag is 0, Start begins loading the ad and finds the Manager. Update
 * then watches Manager.isGameOver and shows the ad once.
 */
using GoogleMobileAds.Api;

using UnityEngine;

public class AdScript : MonoBehaviour {

	Manager GameControl;

	public GameObject GameControlOBJ;

	public int Adfree;


	// Use this for initialization
		 
	void Start () {


	
	Adfree = PlayerPrefs.GetInt ("Adfree");

	if (Adfree == 0) {
	
			RequestInterstitialAds ();

			GameControl = GameControlOBJ.GetComponent <Manager> ();
		
		}
	}
	private bool hasShownAdOneTime = false;

	private InterstitialAd interstitial;
	// Update is called once per frame
	void Update () {

		// Adfree is checked first because GameControl is only fetched when Adfree is 0, so the
		// other checks are skipped otherwise.
		if (Adfree == 0 && GameControl.isGameOver && !hasShownAdOneTime) {

			// The flag is set before the call so later frames, where isGameOver stays true, do not
			// queue the ad again.
			hasShownAdOneTime = true;

			Invoke ("showInterstitialAd", 0f);
		
		}

	}

	public void showInterstitialAd(){

		if (interstitial.IsLoaded() && Adfree == 0) {

			interstitial.Show ();

			Debug.Log ("SHOW AD XXX");

		}
	
	}

	private void RequestInterstitialAds(){

			if (Adfree == 0) {

			string adUnitIdInsterstitial = "ca-app-pub-0000000000000000/0000000000"; //REAL AD


					interstitial = new InterstitialAd (adUnitIdInsterstitial);

					AdRequest Request = new AdRequest.Builder ().Build ();

					interstitial.OnAdClosed += Interstitial_OnAdClosed;

					interstitial.LoadAd (Request);

							Debug.Log ("AD LOADED XXX");

			}

		}

		private void Interstitial_OnAdClosed(object sender, System.EventArgs e){

		
	}

}
