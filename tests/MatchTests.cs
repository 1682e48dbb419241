/*
 * Tests the robot match scripts: the chomp trigger with its delayed, cooled-down sound, the CPU
 * chomp loop, the four goal counters, the end of a match with its winner, and the player-count
 * slider. Robots carry an Animator whose recorded triggers count the chomps, and the goals come
 * from EngineTest; Ball sends OnTriggerEnter in place of the physics. Winners, seats and timeScale
 * are read after frames run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests : EngineTest {

	static ChomperScript Robot () {
		ChomperScript robot = Add<ChomperScript> ("robot");
		robot.gameObject.AddComponent<Animator> ();
		return robot;
	}

	[Fact]
	public void ChompSetsTheTriggerThenPlaysTheSound () {
		ChomperScript robot = Robot ();
		Run (1 / 60f);
		robot.ChompForward ();
		Assert.Equal (new[] { "ChompF" }, robot.GetComponent<Animator> ().triggers);
		// 0.05 s is 3 frames with no sound yet; 0.1 s more makes 9 frames, 0.15 s, by when one
		// play is expected.
		Run (0.05f);
		Assert.Equal (0, robot.audio.plays);
		Run (0.1f);
		Assert.Equal (1, robot.audio.plays);
	}

	[Fact]
	public void ChompSoundCoolsDownForAboutASecond () {
		ChomperScript robot = Robot ();
		Run (1 / 60f);
		robot.ChompForward ();
		Run (0.5f);
		// The second chomp half a second later sets its trigger but plays no sound; one more
		// second on, a third chomp plays again.
		robot.ChompForward ();
		Run (0.5f);
		Assert.Equal (2, robot.GetComponent<Animator> ().triggers.Count);
		Assert.Equal (1, robot.audio.plays);
		Run (1);
		robot.ChompForward ();
		Run (0.2f);
		Assert.Equal (2, robot.audio.plays);
	}

	[Fact]
	public void CpuRobotChompsBySpeedUntilCpuplayerIsOff () {
		ChomperScript robot = Robot ();
		robot.cpuplayer = true;
		robot.speed = 0.5f;
		// 1.1 s is 66 frames, over which speed 0.5 is expected to give two chomps.
		Run (1.1f);
		Assert.Equal (2, robot.GetComponent<Animator> ().triggers.Count);
		robot.cpuplayer = false;
		// The cycle already waiting still ends in a chomp; none begins after it.
		Run (3);
		Assert.Equal (3, robot.GetComponent<Animator> ().triggers.Count);
	}

	[Fact]
	public void EachGoalCountsDingsAndShowsItsBalls () {
		MonoBehaviour[] goals = Goals ();
		Run (1 / 60f);
		foreach (MonoBehaviour goal in goals) {
			Ball (goal);
			Ball (goal);
		}
		foreach (MonoBehaviour goal in goals) {
			// Two balls per goal give the text "2" and two plays of that goal's AudioSource.
			Assert.Equal ("2", goal.GetComponent<Text> ().text);
			Assert.Equal (2, goal.GetComponent<AudioSource> ().plays);
		}
	}

	[Fact]
	public void MatchRunsFromTheStartMenuAndEndsOnceAGoalPassesTheScore () {
		MonoBehaviour[] goals = Goals ();
		Manager manager = Match (25);
		GameObject menu = Add<MenuHelper> ().gameObject;
		Run (1 / 60f);
		// With the start menu active timeScale stays 1; the test below has no menu and expects 0.
		Assert.Equal (1, Time.timeScale);
		// Slidernew(2) replaces the 25 that Match set, so three balls in goal two pass it.
		manager.Slidernew (2);
		Assert.Equal ("2", manager.finalscorestarttext.text);
		menu.SetActive (false);
		for (int i = 0; i < 3; i++) Ball (goals[1]);
		// The balls are sent outside RunFrame, so this frame's Update sees all three.
		Run (1 / 60f);
		Assert.True (manager.winner2.activeSelf);
		Assert.False (manager.winner1.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (manager.isGameOver);
	}

	[Fact]
	public void MatchIsFrozenWithoutTheMenuNeedsMoreThanTheScoreAndPlayerOneWinsATie () {
		MonoBehaviour[] goals = Goals ();
		Manager manager = Match (2);
		Run (1 / 60f);
		Assert.Equal (0, Time.timeScale);
		for (int i = 0; i < 2; i++) {
			Ball (goals[0]);
			Ball (goals[2]);
		}
		Run (1 / 60f);
		// Two balls each in goals one and three equal the score 2 without passing it, so the match
		// goes on.
		Assert.False (manager.isGameOver);
		Ball (goals[2]);
		Ball (goals[0]);
		Run (1 / 60f);
		// Both goals reach 3 before the same frame, and player one is expected to win the tie.
		Assert.True (manager.winner1.activeSelf);
		Assert.False (manager.winner3.activeSelf);
	}

	[Fact]
	public void OneGoalMatchEndsOnceCounter02PassesTheScore () {
		MonoBehaviour goal = Goals ()[1];
		Manager2 manager = Add<Manager2> ();
		manager.winner2 = Hidden ();
		manager.finalscore = 1;
		// timeScale is 0 before the first frame, and Manager2 is expected to set it back to 1.
		Time.timeScale = 0;
		Run (1 / 60f);
		Assert.Equal (1, Time.timeScale);
		Ball (goal);
		Ball (goal);
		Run (1 / 60f);
		Assert.True (manager.winner2.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	static PlayerSelect Seats () {
		PlayerSelect select = Add<PlayerSelect> ();
		select.currentPlayers = select.gameObject.AddComponent<Text> ();
		select.button1 = new GameObject ("button1"); select.Cpu1 = new GameObject ("cpu1"); select.PlayerArm1 = Robot ().gameObject;
		select.button2 = new GameObject ("button2"); select.Cpu2 = new GameObject ("cpu2"); select.PlayerArm2 = Robot ().gameObject;
		select.button3 = new GameObject ("button3"); select.Cpu3 = new GameObject ("cpu3"); select.PlayerArm3 = Robot ().gameObject;
		select.button4 = new GameObject ("button4"); select.Cpu4 = new GameObject ("cpu4"); select.PlayerArm4 = Robot ().gameObject;
		return select;
	}

	static void AssertHumans (PlayerSelect select, int humans) {
		GameObject[] buttons = { select.button1, select.button2, select.button3, select.button4 };
		GameObject[] cpus = { select.Cpu1, select.Cpu2, select.Cpu3, select.Cpu4 };
		GameObject[] arms = { select.PlayerArm1, select.PlayerArm2, select.PlayerArm3, select.PlayerArm4 };
		for (int i = 0; i < 4; i++) {
			// Seats below the human count show their button; the rest show their Cpu marker and
			// have cpuplayer on.
			Assert.Equal (i < humans, buttons[i].activeSelf);
			Assert.Equal (i >= humans, cpus[i].activeSelf);
			Assert.Equal (i >= humans, arms[i].GetComponent<ChomperScript> ().cpuplayer);
		}
		Assert.Equal ("" + humans, select.currentPlayers.text);
	}

	[Fact]
	public void PlayerCountMakesTheFirstSeatsHuman () {
		PlayerSelect select = Seats ();
		select.SliderBack (3);
		Run (1 / 60f);
		AssertHumans (select, 3);
	}

	[Fact]
	public void NoPlayersMakesAllFourSeatsCpu () {
		PlayerSelect select = Seats ();
		// A count of 0 is expected to make all four seats CPU.
		select.SliderBack (0);
		Run (1 / 60f);
		AssertHumans (select, 0);
	}
}
