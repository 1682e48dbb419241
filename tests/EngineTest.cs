using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test begins from a cleared engine and builds the objects its job needs, as a scene would.
/// </summary>
public class EngineTest {

	public EngineTest () {
		Engine.Reset ();
	}

	protected static T Add<T> (string name = "o") where T : Component {
		return new GameObject (name).AddComponent<T> ();
	}

	protected static GameObject Hidden () {
		GameObject o = new GameObject ("o");
		o.SetActive (false);
		return o;
	}

	protected static void Run (float seconds) {
		for (int i = 0; i < Math.Round (seconds * 60); i++) Engine.RunFrame (1 / 60f);
	}

	protected static void Ball (MonoBehaviour goal) {
		goal.gameObject.SendMessage ("OnTriggerEnter", Add<Collider> ("ball"));
	}

	/// <summary>
	/// The four goals, named as Manager finds them, each with its ding and score label.
	/// </summary>
	protected static MonoBehaviour[] Goals () {
		GameObject[] goals = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			goals[i] = new GameObject ("Counter0" + (i + 1));
			goals[i].AddComponent<AudioSource> ();
			goals[i].AddComponent<Text> ();
		}
		Counter c1 = goals[0].AddComponent<Counter> ();
		c1.ScoreText = goals[0].GetComponent<Text> ();
		Counter02 c2 = goals[1].AddComponent<Counter02> ();
		c2.ScoreText = goals[1].GetComponent<Text> ();
		Counter03 c3 = goals[2].AddComponent<Counter03> ();
		c3.ScoreText = goals[2].GetComponent<Text> ();
		Counter04 c4 = goals[3].AddComponent<Counter04> ();
		c4.ScoreText = goals[3].GetComponent<Text> ();
		return new MonoBehaviour[] { c1, c2, c3, c4 };
	}

	protected static Manager Match (float finalscore) {
		Manager manager = Add<Manager> ("Manager");
		manager.finalscorestarttext = manager.gameObject.AddComponent<Text> ();
		manager.winner1 = Hidden ();
		manager.winner2 = Hidden ();
		manager.winner3 = Hidden ();
		manager.winner4 = Hidden ();
		manager.finalscore = finalscore;
		return manager;
	}
}
