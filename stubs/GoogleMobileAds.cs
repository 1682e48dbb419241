// Stand-in for the mobile ads SDK (GoogleMobileAds.Api): an ads service, so no network and no real ads.
// A loaded banner counts as shown; an interstitial loads, shows once asked and closes at once.
// What was shown is printed and kept, for the host and the tests to read.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public List<string> testDevices = new List<string> ();

		public class Builder {
			AdRequest request = new AdRequest ();

			public Builder AddTestDevice (string deviceId) {
				request.testDevices.Add (deviceId);
				return this;
			}

			public AdRequest Build () {
				return request;
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition {
		Top
	}

	public class BannerView {
		public static List<BannerView> shown = new List<BannerView> ();
		public string unitId;
		public AdPosition position;
		public AdRequest request;

		public BannerView (string adUnitId, AdSize adSize, AdPosition adPosition) {
			unitId = adUnitId;
			position = adPosition;
		}

		public void LoadAd (AdRequest request) {
			this.request = request;
			shown.Add (this);
			Console.WriteLine ("banner " + unitId + " at " + position + ", test devices: " + string.Join (", ", request.testDevices));
		}
	}

	public class InterstitialAd {
		public static int loads;
		public static int shows;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) {
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			loads++;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (!loaded) return;
			shows++;
			Console.WriteLine ("interstitial shown");
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}
}
