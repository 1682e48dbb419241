using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest {

	static CheeseHealth Cheese () {
		CheeseHealth cheese = Add<CheeseHealth> ("cheese");
		cheese.cheeseText = Add<Text> ();
		cheese.cheeseText2 = Add<Text> ();
		cheese.timeLeftcheesetext = Add<Text> ();
		cheese.FailMenu = Hidden ();
		cheese.WinMenu = Hidden ();
		cheese.cheese1 = new GameObject ("cheese1");
		cheese.cheese2 = new GameObject ("cheese2");
		cheese.cheese3 = new GameObject ("cheese3");
		cheese.cheese4 = new GameObject ("cheese4");
		return cheese;
	}

	static void Hit (CheeseHealth cheese, string name) {
		// The hitting object is a new GameObject with the given name, so it is in the engine's
		// object list and Find can show it removed afterwards.
		cheese.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject (name) });
	}

	[Fact]
	public void CrittersEatTheCheeseUntilTheFailMenuShows () {
		CheeseHealth cheese = Cheese ();
		Run (1 / 60f);
		Hit (cheese, "rat1(Clone)");
		// The critter's destroy is applied at the end of this frame, so the Find after it gives
		// null.
		Run (1 / 60f);
		Assert.Null (GameObject.Find ("rat1(Clone)"));
		Assert.Equal (1, Engine.clipPlays);
		Assert.Equal ("Cheese Health:95", cheese.cheeseText.text);
		Assert.Equal ("Cheese Health:95", cheese.cheeseText2.text);
		string[] critters = { "rat2(Clone)", "roach1(Clone)", "roach2(Clone)", "rat1(Clone)" };
		// One hit plus these 19 make 20 hits; at 5 health each (100 to 95 above) that is 20 × 5 =
		// 100, bringing health to 0.
		for (int i = 0; i < 19; i++) Hit (cheese, critters[i % 4]);
		Assert.True (cheese.FailMenu.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void CheeseThatOutlastsTheTimerWins () {
		CheeseHealth cheese = Cheese ();
		Run (1);
		// One second in the text reads 29.00, so the timer counts down from 30; Run(29.1f) below
		// rounds to 1746 frames, about 29.1 s more, just past the end.
		Assert.Equal ("Time Left:  29.00", cheese.timeLeftcheesetext.text);
		Run (29.1f);
		Assert.True (cheese.WinMenu.activeSelf);
		Assert.False (cheese.FailMenu.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void OnlyCrittersDoDamageAndThePictureFollowsHealth () {
		CheeseHealth cheese = Cheese ();
		Run (1 / 60f);
		// A colliding object whose name is no critter's leaves health at 100 and plays no clip.
		Hit (cheese, "ball");
		Assert.Equal (100, cheese.currentHealth);
		Assert.Equal (0, Engine.clipPlays);
		// Each health is set directly and one frame run; exactly one picture is expected active,
		// 80 showing cheese1, 75 cheese2, 50 cheese3 and 25 cheese4.
		int[] healths = { 80, 75, 50, 25 };
		for (int i = 0; i < 4; i++) {
			cheese.currentHealth = healths[i];
			Run (1 / 60f);
			Assert.Equal (new[] { i == 0, i == 1, i == 2, i == 3 }, new[] { cheese.cheese1.activeSelf, cheese.cheese2.activeSelf, cheese.cheese3.activeSelf, cheese.cheese4.activeSelf });
		}
	}

	[Fact]
	public void CleanUpTriggerDestroysWhateverEnters () {
		GameObject trap = Add<Destroyratcol> ().gameObject;
		Run (1 / 60f);
		trap.SendMessage ("OnTriggerEnter", Add<Collider> ("rat1(Clone)"));
		Run (1 / 60f);
		Assert.Null (GameObject.Find ("rat1(Clone)"));
	}

	[Fact]
	public void BloodSplatRemovesItself () {
		Add<KillBloodSplat> ("splat");
		Run (1 / 60f);
		Assert.NotNull (GameObject.Find ("splat"));
		// Run(0.1f) is 6 frames, after which the splat is expected to have removed itself.
		Run (0.1f);
		Assert.Null (GameObject.Find ("splat"));
	}

	static GameController Level (float final) {
		GameController level = Add<GameController> ();
		level.scoreText = Add<Text> ();
		level.scoreTextp = Add<Text> ();
		level.scoreTextf = Add<Text> ();
		level.timerText = Add<Text> ();
		level.finalText = Add<Text> ();
		level.finalTextp = Add<Text> ();
		level.finalTextf = Add<Text> ();
		level.winner = Hidden ();
		level.loser = Hidden ();
		// Both buttons start hidden; the asserts below expect Button2 on a win and Button3 on a
		// loss.
		level.Button2 = Hidden ();
		level.Button3 = Hidden ();
		level.final = final;
		return level;
	}

	[Fact]
	public void TimedLevelWinsAtThePassingScoreAndSavesTheBest () {
		GameController level = Level (5);
		Run (1 / 60f);
		level.AddScore (5);
		Assert.Equal ("Score:5", level.scoreText.text);
		Assert.Equal ("Score:5", level.scoreTextp.text);
		Assert.Equal ("Score:5", level.scoreTextf.text);
		Run (1);
		Assert.Equal ("Passing Score: 5", level.finalText.text);
		Assert.Equal ("Passing Score: 5", level.finalTextp.text);
		Assert.Equal ("Passing Score: 5", level.finalTextf.text);
		Assert.StartsWith ("Time Left:  29.", level.timerText.text);
		// Pausing sets timeScale to 0, which in the stub makes deltaTime 0 and stops the clock, so
		// the resume must come before the next Run or the timer would not move.
		level.OnPauseGame ();
		Assert.Equal (0, Time.timeScale);
		level.OnResumeGame ();
		Assert.Equal (1, Time.timeScale);
		// 1 + 60 + 1746 frames is about 30.1 s, past the 30 second timer, and the score 5 meets
		// the passing score 5.
		Run (29.1f);
		Assert.True (level.winner.activeSelf);
		Assert.True (level.Button2.activeSelf);
		Assert.False (level.loser.activeSelf);
		// isGameOver is read on the class, not on the instance.
		Assert.True (GameController.isGameOver);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (5, PlayerPrefs.GetInt ("highscore1"));
	}

	[Fact]
	public void BestScoreIsKeptUnlessBeatenAndALowScoreLoses () {
		PlayerPrefs.SetInt ("highscore1", 9);
		GameController win = Level (5);
		// Both levels run in one engine and share timeScale and the saved keys.
		GameController lose = Level (5);
		Run (1 / 60f);
		win.AddScore (7);
		lose.AddScore (4);
		// 30.1 s is 1806 frames, past the timer for both levels at once.
		Run (30.1f);
		Assert.True (win.winner.activeSelf);
		// The saved 9 stays because 7 does not beat it.
		Assert.Equal (9, PlayerPrefs.GetInt ("highscore1"));
		Assert.True (lose.loser.activeSelf);
		Assert.True (lose.Button3.activeSelf);
		Assert.False (lose.winner.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void HighScoreShowsTheSavedBestOrZero () {
		HighScores none = Add<HighScores> ();
		none.HighScoreText = Add<Text> ();
		Run (1 / 60f);
		PlayerPrefs.SetInt ("highscore1", 42);
		// The first script started before the key existed and shows 0; this one starts after 42 is
		// saved.
		HighScores saved = Add<HighScores> ();
		saved.HighScoreText = Add<Text> ();
		Run (1 / 60f);
		Assert.Equal ("Highest Score: 0", none.HighScoreText.text);
		Assert.Equal ("Highest Score: 42", saved.HighScoreText.text);
	}

	[Fact]
	public void ScoreOnlyLevelsShowTheScoreAndGoBackToTheTitleAtFinal () {
		MainController main = Add<MainController> ();
		main.scoreText = Add<GUIText> ();
		GameController2 level = Add<GameController2> ();
		level.scoreText = Add<GUIText> ();
		Run (1 / 60f);
		main.AddScore (3);
		level.AddScore (9);
		Assert.Equal ("Score:3", main.scoreText.text);
		Assert.Equal ("Score:9", level.scoreText.text);
		Run (1 / 60f);
		// Scene is a struct, so with no load asked for its name is still the default null.
		Assert.Null (SceneManager.GetActiveScene ().name);
		// The score goes from 9 to 10, which is expected to load CritterTitleScene on the next
		// frame.
		level.AddScore (1);
		Run (1 / 60f);
		Assert.Equal ("CritterTitleScene", SceneManager.GetActiveScene ().name);
	}
}
