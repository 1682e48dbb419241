using UnityEngine;
using UnityEngine.UI;


public class Counter : MonoBehaviour {

	public float CollisionCount;
	public Text ScoreText;

	public AudioSource ding1;


	// Use this for initialization
	void Start () {

		ding1 = GetComponent<AudioSource> ();


		
	}
		/// <summary>
		/// Any collider entering the trigger counts and dings; no tag or name filter is applied.
		/// </summary>
		void OnTriggerEnter (Collider col)
		{

			
			{

			CollisionCount +=1;

				ding1.Play ();


		UpdateScore ();



			}
		}
		void UpdateScore()
		{
			ScoreText.text = string.Empty + CollisionCount;
		}

	// Update is called once per frame
	void Update () {
		
	}
}
