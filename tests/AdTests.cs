using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AdTests : EngineTest {

	[Fact]
	public void BannerShowsAtTheTopAndItsObjectOutlivesSceneLoads () {
		GameObject admob = new GameObject ("admob");
		admob.AddComponent<AdController> ().adTester = admob.AddComponent<Adtest> ();
		Run (1 / 60f);
		BannerView banner = Assert.Single (BannerView.shown);
		Assert.Equal (AdPosition.Top, banner.position);
		Assert.Equal (new[] { "SIMULATOR", "00000000000000000000000000000000" }, banner.request.testDevices);
		// The load takes effect at the end of the next frame, when each object not marked by
		// DontDestroyOnLoad is removed; finding the same admob object afterwards shows it was
		// kept.
		SceneManager.LoadScene ("chomper1");
		Run (1 / 60f);
		Assert.Same (admob, GameObject.Find ("admob"));
	}

	[Fact]
	public void InterstitialLoadsAtStartAndShowsOnceAtGameOver () {
		MonoBehaviour[] goals = Goals ();
		// Match(0) sets a final score of 0, so the single ball sent to goal one already passes it.
		Manager manager = Match (0);
		Add<AdScript> ().GameControlOBJ = manager.gameObject;
		Run (1 / 60f);
		Assert.Equal (1, InterstitialAd.loads);
		Assert.Equal (0, InterstitialAd.shows);
		Ball (goals[0]);
		// Half a second is 30 frames of 1/60 s, after which exactly one show is expected.
		Run (0.5f);
		Assert.Equal (1, InterstitialAd.shows);
	}

	[Fact]
	public void AdFreeShowsNoBannerAndNoInterstitial () {
		// Adfree is set to 5, the value the rating buttons store in the tests below.
		PlayerPrefs.SetInt ("Adfree", 5);
		GameObject admob = new GameObject ("admob");
		Adtest tester = admob.AddComponent<Adtest> ();
		admob.AddComponent<AdController> ().adTester = tester;
		MonoBehaviour[] goals = Goals ();
		Manager manager = Match (0);
		Add<AdScript> ().GameControlOBJ = manager.gameObject;
		Run (1 / 60f);
		Ball (goals[0]);
		Run (0.5f);
		Assert.True (manager.isGameOver);
		Assert.Empty (BannerView.shown);
		Assert.Equal (0, InterstitialAd.loads);
		Assert.Equal (0, InterstitialAd.shows);
	}

	static RateUsFree Prompt () {
		RateUsFree rate = Add<RateUsFree> ();
		rate.Canvas1 = new GameObject ("canvas");
		return rate;
	}

	[Fact]
	public void RatingOpensTheStoreSavesAdFreeAndRemovesTheAds () {
		new GameObject ("admob");
		RateUsFree rate = Prompt ();
		Run (1 / 60f);
		Assert.True (rate.Canvas1.activeSelf);
		rate.PlayStore1 ();
		Assert.StartsWith ("market://details?id=", Engine.openedURL);
		Assert.Equal (5, PlayerPrefs.GetInt ("Adfree"));
		Assert.Equal (1, PlayerPrefs.GetInt ("HasSeen"));
		Assert.False (rate.Canvas1.activeSelf);
		Run (1 / 60f);
		// Destroy only takes effect at the end of RunFrame, so the admob object is expected gone
		// after this next frame.
		Assert.Null (GameObject.Find ("admob"));
	}

	[Fact]
	public void DecliningHidesThePromptForGoodAndTheWebLinkAlsoRates () {
		RateUsFree first = Prompt ();
		Run (1 / 60f);
		first.nothanks ();
		Assert.False (first.Canvas1.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("HasSeen"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Adfree"));
		// A second prompt built after nothanks is expected to stay hidden, since HasSeen is
		// already 1.
		RateUsFree again = Prompt ();
		Run (1 / 60f);
		Assert.False (again.Canvas1.activeSelf);
		again.PlayStoreWeb ();
		Assert.StartsWith ("https://", Engine.openedURL);
		Assert.Equal (5, PlayerPrefs.GetInt ("Adfree"));
	}
}
