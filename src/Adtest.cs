using GoogleMobileAds.Api;

using UnityEngine;

public class Adtest : MonoBehaviour {

	public int Adfree;
	// Use this for initialization
	void Start () {
	
		Adfree = PlayerPrefs.GetInt ("Adfree");
	
	}
	
		/// <summary>
		/// Adfree is read in Start, so a call before Start sees 0 and shows the banner.
		/// </summary>
		public void   showBannerAd(){

		if (Adfree == 0) {

		string adUnitIdBanner = "ca-app-pub-3940256099942544/6300978111"; //TEST BANNER


					// The listed test devices receive test ads.
					AdRequest Request = new AdRequest.Builder ()
						.AddTestDevice ("SIMULATOR")
						.AddTestDevice ("00000000000000000000000000000000")  //test
						.Build ();

					BannerView BannerAD = new BannerView (adUnitIdBanner, AdSize.Banner, AdPosition.Top);

					BannerAD.LoadAd (Request);


		}

	}

	// Update is called once per frame
	void Update () {

	}
}
