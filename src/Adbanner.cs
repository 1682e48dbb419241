using System;
using GoogleMobileAds.Api;

using UnityEngine;

public class Adbanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

		/// <summary>
		/// Creates a standard-size banner anchored to the top of the screen and starts loading an
		/// ad into it.
		/// </summary>
		private void RequestBanner(){

		String adUnitIdBanner = "ca-app-pub-3940256099942544/6300978111"; //TEST BANNER

			BannerView BannerAD = new BannerView (adUnitIdBanner, AdSize.Banner, AdPosition.Top);

			AdRequest Requestbanner = new AdRequest.Builder ().Build ();

			BannerAD.LoadAd (Requestbanner);

		}

	// Update is called once per frame
	void Update () {

	
	}
}
