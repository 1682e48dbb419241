/*
 * Counts every trigger entry, plays the ding and shows the running total in ScoreText.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof( AudioSource))]
public class Counter04 : MonoBehaviour {

	public float CollisionCount4;
	public Text ScoreText;

	public AudioSource ding1;


	// Use this for initialization
	void Start () {

		ding1 = GetComponent<AudioSource> ();}
	/// <summary>
	/// col is not inspected, so any collider entering counts, including repeat entries.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{


		{

			CollisionCount4 +=1;

			ding1.Play ();

			UpdateScore ();

		}
	}
	void UpdateScore()
	{
		ScoreText.text = string.Empty + CollisionCount4;
	}
	// Update is called once per frame
	void Update () {

	}
}
