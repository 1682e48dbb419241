// The start: does the engine's part for the robot match scene "chomper1" and plays one match.
// It builds the scene's objects from the real scripts, sets their fields as the scene would, moves
// the two start sliders, closes the start menu and runs frames. As the physics would, each chomp
// sends one ball into that player's goal. Every count and the winner come from the scripts.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	public static void Main (string[] args) {
		int players, score;
		if (args.Length < 1 || !int.TryParse (args[0], out players) || players < 0 || players > 4) players = 1;
		if (args.Length < 2 || !int.TryParse (args[1], out score) || score < 0) score = 5;

		GameObject[] robots = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			robots[i] = new GameObject ("Robot" + (i + 1));
			robots[i].AddComponent<Animator> ();
			robots[i].AddComponent<ChomperScript> ().cpuplayer = true;
		}

		GameObject[] goals = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			goals[i] = new GameObject ("Counter0" + (i + 1));
			goals[i].AddComponent<AudioSource> ();
			goals[i].AddComponent<Text> ();
		}
		goals[0].AddComponent<Counter> ().ScoreText = goals[0].GetComponent<Text> ();
		goals[1].AddComponent<Counter02> ().ScoreText = goals[1].GetComponent<Text> ();
		goals[2].AddComponent<Counter03> ().ScoreText = goals[2].GetComponent<Text> ();
		goals[3].AddComponent<Counter04> ().ScoreText = goals[3].GetComponent<Text> ();

		GameObject[] winners = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			winners[i] = new GameObject ("Winner" + (i + 1));
			winners[i].SetActive (false);
		}
		Manager manager = new GameObject ("GameManager").AddComponent<Manager> ();
		manager.finalscorestarttext = manager.gameObject.AddComponent<Text> ();
		manager.winner1 = winners[0];
		manager.winner2 = winners[1];
		manager.winner3 = winners[2];
		manager.winner4 = winners[3];

		PlayerSelect select = new GameObject ("PlayerSelect").AddComponent<PlayerSelect> ();
		select.currentPlayers = select.gameObject.AddComponent<Text> ();
		select.button1 = new GameObject ("Button1"); select.Cpu1 = new GameObject ("Cpu1"); select.PlayerArm1 = robots[0];
		select.button2 = new GameObject ("Button2"); select.Cpu2 = new GameObject ("Cpu2"); select.PlayerArm2 = robots[1];
		select.button3 = new GameObject ("Button3"); select.Cpu3 = new GameObject ("Cpu3"); select.PlayerArm3 = robots[2];
		select.button4 = new GameObject ("Button4"); select.Cpu4 = new GameObject ("Cpu4"); select.PlayerArm4 = robots[3];
		GameObject startMenu = new GameObject ("StartMenu");
		startMenu.AddComponent<MenuHelper> ();

		GameObject admob = new GameObject ("admob");
		admob.AddComponent<AdController> ().adTester = admob.AddComponent<Adtest> ();
		new GameObject ("Ads").AddComponent<AdScript> ().GameControlOBJ = manager.gameObject;

		// The scene's first frame runs with the start menu open; then the sliders move and it closes.
		Engine.RunFrame (1 / 60f);
		select.SliderBack (players);
		manager.Slidernew (score);
		startMenu.SetActive (false);

		int[] chomps = new int[4];
		for (int frame = 0; frame < 60 * 120 && !manager.isGameOver; frame++) {
			// Each human seat presses its chomp button twice a second.
			if (frame % 30 == 0)
				for (int i = 0; i < players; i++) robots[i].GetComponent<ChomperScript> ().ChompForward ();
			Engine.RunFrame (1 / 60f);
			for (int i = 0; i < 4; i++)
				for (; chomps[i] < robots[i].GetComponent<Animator> ().triggers.Count; chomps[i]++)
					goals[i].SendMessage ("OnTriggerEnter", new GameObject ("Ball").AddComponent<Collider> ());
		}
		// One more frame lets the interstitial that game over asks for show.
		Engine.RunFrame (1 / 60f);

		Console.WriteLine ("Players: " + select.currentPlayers.text + ", winning score: " + manager.finalscorestarttext.text);
		for (int i = 0; i < 4; i++)
			Console.WriteLine ("Player " + (i + 1) + ": " + goals[i].GetComponent<Text> ().text + (winners[i].activeSelf ? "  winner" : ""));
		Console.WriteLine ("Match over: " + manager.isGameOver);
		Console.WriteLine ("Banner shown: " + (BannerView.shown.Count > 0) + ", interstitial shown: " + (InterstitialAd.shows > 0));
	}
}
