using UnityEngine;
using UnityEngine.UI;

public class MainController : MonoBehaviour {

	public GUIText scoreText;
	private int score;
	// Use this for initialization
	void Start () {

		score = 0;
		UpdateScore();


	}

	/// <summary>
	/// Adds the given value to the running total; a negative value lowers it.
	/// </summary>
	public void AddScore(int newScoreValue)
	{
		score += newScoreValue;
		UpdateScore();

	}
	void UpdateScore()
	{

		scoreText.text = "Score:" + score;

	}
	// Update is called once per frame
	void Update () {

	}
}
