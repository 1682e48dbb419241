/*
 * Keeps a score in a GUIText and loads the title scene once the score reaches final.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController2 : MonoBehaviour {

	public int score;
	public GUIText scoreText;
	public float final = 10f;


	// Use this for initialization
	void Start () 
	{

		score = 0;
		UpdateScore();


	}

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
	void Update () 
	{
		// With final at 10, the tenth point triggers the load.
		if (score >= final) {
			SceneManager.LoadScene("CritterTitleScene");

		}

	}


}
