using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest {

	[Fact]
	public void BackgroundSliderShowsOneBackgroundAndNamesIt () {
		BackgroundSelect select = Add<BackgroundSelect> ();
		select.backtext = select.gameObject.AddComponent<Text> ();
		GameObject[] backs = new GameObject[6];
		for (int i = 0; i < 6; i++) backs[i] = new GameObject ("back" + (i + 1));
		select.Back1 = backs[0]; select.Back2 = backs[1]; select.Back3 = backs[2];
		select.Back4 = backs[3]; select.Back5 = backs[4]; select.Back6 = backs[5];
		// Slider value 3 is expected to show only the third of six backgrounds, named "Space"; 2.5
		// below keeps the same one.
		select.SliderBack (3);
		Run (1 / 60f);
		for (int i = 0; i < 6; i++) Assert.Equal (i == 2, backs[i].activeSelf);
		Assert.Equal ("Space", select.backtext.text);
		select.SliderBack (2.5f);
		Run (1 / 60f);
		Assert.True (backs[2].activeSelf);
		Assert.Equal ("Space", select.backtext.text);
	}

	[Fact]
	public void VolumeSliderSetsTheMasterVolume () {
		Add<GlobalSound> ().OnVolumeChange (0.3f);
		Run (1 / 60f);
		Assert.Equal (0.3f, AudioListener.volume);
	}

	[Fact]
	public void MenuButtonsSwapTheThreeButtonPagesAndBack () {
		GameModes modes = Add<GameModes> ();
		GameModereverse reverse = Add<GameModereverse> ();
		// Both scripts share the same six buttons, so one page swap undoes the other.
		modes.button1 = reverse.button1 = new GameObject ("b1");
		modes.button2 = reverse.button2 = new GameObject ("b2");
		modes.button3 = reverse.button3 = new GameObject ("b3");
		modes.button4 = reverse.button4 = Hidden ();
		modes.button5 = reverse.button5 = Hidden ();
		modes.button6 = reverse.button6 = Hidden ();
		modes.GameMenuButton ();
		Assert.Equal (new[] { false, false, false, true, true, true }, new[] { modes.button1.activeSelf, modes.button2.activeSelf, modes.button3.activeSelf, modes.button4.activeSelf, modes.button5.activeSelf, modes.button6.activeSelf });
		reverse.GameMenuButton ();
		Assert.Equal (new[] { true, true, true, false, false, false }, new[] { modes.button1.activeSelf, modes.button2.activeSelf, modes.button3.activeSelf, modes.button4.activeSelf, modes.button5.activeSelf, modes.button6.activeSelf });
	}

	[Fact]
	public void LoadersChangeTheSceneAndKeepOnlyWhatDontDestroyOnLoadKeeps () {
		// Only this object is marked to survive the scene loads below.
		UnityEngine.Object.DontDestroyOnLoad (new GameObject ("kept"));
		// The load is recorded now and applied at the end of the next frame, when the unkept menu
		// object is removed.
		Add<CheeseLvlone> ("menu").Loadcheese ();
		Run (1 / 60f);
		Assert.Equal ("CritterCrushCheeseDefense", SceneManager.GetActiveScene ().name);
		Assert.Null (GameObject.Find ("menu"));
		Assert.NotNull (GameObject.Find ("kept"));
		Add<Loadgame> ().update ();
		Run (1 / 60f);
		Assert.Equal ("chomper1", SceneManager.GetActiveScene ().name);
		Add<LoadLvlOne> ().update ();
		Run (1 / 60f);
		Assert.Equal ("CritterTitleScene", SceneManager.GetActiveScene ().name);
		Restart restart = Add<Restart> ();
		restart.level = "CritterRatLevel2";
		// timeScale is 0 before each of these loads and expected back at 1 after.
		Time.timeScale = 0;
		restart.restart ();
		Run (1 / 60f);
		Assert.Equal ("CritterRatLevel2", SceneManager.GetActiveScene ().name);
		Assert.Equal (1, Time.timeScale);
		LastRatLevel last = Add<LastRatLevel> ();
		// lastScene is a bare Object whose name is the scene to load.
		last.lastScene = new UnityEngine.Object { name = "CritterRatLevel3" };
		Time.timeScale = 0;
		// OnMouseDown is sent as the engine would send it on a click.
		last.gameObject.SendMessage ("OnMouseDown");
		Run (1 / 60f);
		Assert.Equal ("CritterRatLevel3", SceneManager.GetActiveScene ().name);
		Assert.Equal (1, Time.timeScale);
		loadlvl2 next = Add<loadlvl2> ();
		next.NextScene1 = 2;
		next.loadsceneads ();
		Run (1 / 60f);
		// This load is by index, so the scene is checked by buildIndex; its name stays null in the
		// stub.
		Assert.Equal (2, SceneManager.GetActiveScene ().buildIndex);
		Assert.NotNull (GameObject.Find ("kept"));
	}

	[Fact]
	public void QuitEndsTheGame () {
		Add<Exitgame> ().Quitter ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void TitleFadesOutTheBlackoutFadesInTheTextThenShowsTheMenu () {
		Fader fader = Add<Fader> ();
		fader.mainCanvas = new GameObject ("canvas");
		fader.blkoutOB = Hidden ();
		fader.mainText = Add<Image> ();
		fader.blkout = Add<Image> ();
		fader.waitTime = 2;
		Run (1 / 60f);
		Assert.False (fader.mainCanvas.activeSelf);
		Assert.True (fader.blkoutOB.activeSelf);
		Assert.Equal (0, fader.blkout.canvasRenderer.GetAlpha ());
		Assert.Equal (0, fader.mainText.canvasRenderer.GetAlpha ());
		// 126 frames after the first, about 2.1 s, the text alpha is 1, set at once since
		// CrossFadeAlpha does not fade here.
		Run (2.1f);
		Assert.Equal (1, fader.mainText.canvasRenderer.GetAlpha ());
		// 1 + 126 + 288 frames is about 6.9 s with the canvas still hidden; 12 more, about 7.1 s,
		// are expected to show it.
		Run (4.8f);
		Assert.False (fader.mainCanvas.activeSelf);
		Run (0.2f);
		Assert.True (fader.mainCanvas.activeSelf);
	}

	[Fact]
	public void ClearingSavedDataRemovesEveryKey () {
		PlayerPrefs.SetInt ("highscore1", 42);
		PlayerPrefs.SetInt ("Adfree", 5);
		Add<PlayerPrefClear> ().deletePlayerPref = true;
		Run (1 / 60f);
		// The default -1 comes back, so the keys are gone rather than set to zero.
		Assert.Equal (-1, PlayerPrefs.GetInt ("highscore1", -1));
		Assert.Equal (-1, PlayerPrefs.GetInt ("Adfree", -1));
	}
}
