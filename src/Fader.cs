/*
 * Runs the intro fade. Start hides the main canvas and shows a blackout image, which then fades
 * out over 4 s. After waitTime the main image fades in, and 5 s later the canvas appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using UnityEngine;
using UnityEngine.UI;


public class Fader : MonoBehaviour {

	public float waitTime;
	public Image mainText;
	public GameObject mainCanvas;

	public float UnfadeTime;
	public float timeFade = 1f;

	public Image blkout;
	public GameObject blkoutOB;

	// Use this for initialization
	void Start () {




		mainCanvas.SetActive (false);

		blkoutOB.SetActive (true);


		// The alpha starts at 0 so the later fade to 1 is visible.
		mainText.canvasRenderer.SetAlpha(0.0f);

		StartCoroutine (darthfader());

	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator darthfader() {

		blkout.CrossFadeAlpha(0f,4f, false);

		yield return new WaitForSeconds (waitTime);

	mainText.CrossFadeAlpha(1f, timeFade, false);

		yield return new WaitForSeconds (5f);

	mainCanvas.SetActive (true);
	}


}
