/*
 * Plays a chomp animation and sound, either when ChompForward is called or, for a cpuplayer, on a
 * loop every speed seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent (typeof( AudioSource))]
public class ChomperScript : MonoBehaviour {
	private Animator Chomper;
	public AudioSource audio; 
	Vector3 input;
	public bool cpuplayer;
	public float speed = 1;
	public float AudioAssurance = 1;
	// Use this for initialization
	void Start () {
		Chomper = GetComponent<Animator> ();
		StartCoroutine (CpuChomp());
		audio = GetComponent<AudioSource> ();

	}
	public void ChompForward(){

		Chomper.SetTrigger ("ChompF");
		StartCoroutine (Wait ());

	}
	void OnCollisionEnter()
	{

	}

	IEnumerator Wait()
	{

		yield return new WaitForSeconds(0.1f);
		// The sound plays only while AudioAssurance is 1. It is set to 2 after 0.1 s and back to 1
		// a second later.
		if (AudioAssurance == 1) {

			audio.Play ();
		}
		AudioAssurance = 2;

		yield return new WaitForSeconds(1f);
		AudioAssurance = 1;

	}
	IEnumerator CpuChomp()
	{
		// The loop is started only from Start and re-checks cpuplayer on each cycle, so turning it
		// off ends the loop after the current chomp.
		if (cpuplayer == true){
			yield return new WaitForSeconds(speed);
			StartCoroutine (Wait ());


			Chomper.SetTrigger ("ChompF");
			StartCoroutine (CpuChomp());
		}
	}
	// Update is called once per frame
	void Update () {

    }
}
