using UnityEngine;
using UnityEngine.UI;

public class Counter03 : MonoBehaviour {

	public  float CollisionCount3;
	public Text ScoreText;

	public AudioSource ding1;


	// Use this for initialization
	void Start () {

		ding1 = GetComponent<AudioSource> ();

	}
	/// <summary>
	/// Counts every collider entering the trigger; the float count prints as a whole number, for
	/// example 3.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{


		{

			CollisionCount3 +=1;

			ding1.Play ();

			UpdateScore ();

		}
	}
	void UpdateScore()
	{
		ScoreText.text = string.Empty + CollisionCount3;
	}
	// Update is called once per frame
	void Update () {

	}
}
