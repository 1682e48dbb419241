/*
 * Counts every trigger entry, plays the ding and shows the running total in ScoreText.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof( AudioSource))]

public class Counter02 : MonoBehaviour {

	public float CollisionCount2;
	public Text ScoreText;

	public AudioSource ding1;


	// Use this for initialization
	void Start () {

		ding1 = GetComponent<AudioSource> ();

}
	/// <summary>
	/// col is not inspected, so any collider entering counts, including repeat entries.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{


		{

			CollisionCount2 +=1;

			ding1.Play ();

			UpdateScore ();

		}
	}
	void UpdateScore()
	{
		ScoreText.text = string.Empty + CollisionCount2;
	}

	// Update is called once per frame
	void Update () {

	}
}
