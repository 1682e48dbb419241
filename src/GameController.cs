/*
 * Runs a timed round. AddScore raises score and refreshes three score labels, while Update redraws
 * the passing score and the timer and subtracts frame time from timeLeft. Once timeLeft drops
 * below zero, score is compared with final to show either the winner or the loser object with its
 * button. It then sets the static isGameOver and freezes time with timeScale 0. A winning score
 * above highscore1 is saved to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public int score;
	public Text scoreText;
	public Text timerText;
	public Text finalText;
	public Text finalTextf;
	public Text finalTextp;
	public Text scoreTextp;
	public Text scoreTextf;
	public float final = 1000f;
	public float timeLeft = 30f;
	public GameObject winner;
	public GameObject loser;
	protected bool paused;
	public GameObject Button2;
	public GameObject Button3;
	public static bool isGameOver;
	public static int highscore1 = 0;
	// Use this for initialization
	void Start () 
	{
		score = 0;
		UpdateScore();
		Time.timeScale = 1;
		isGameOver = false;
		highscore1 = PlayerPrefs.GetInt("highscore1", highscore1);//0 is the highscore if no save is found
	}

	public void AddScore(int newScoreValue)
	{
		score += newScoreValue;
		UpdateScore();

	}
	void UpdateScore()
	{

		scoreText.text = "Score:" + score;

		scoreTextp.text = "Score:" + score;
		scoreTextf.text = "Score:" + score;
	}
	public void OnPauseGame()
	{
		paused = true;
		Time.timeScale = 0;
	}
	public void OnResumeGame()
	{
		paused = false;
		Time.timeScale = 1;
	}
	void GameOver()
	{
		isGameOver = true;
		Debug.Log ("GAME OVER");
	}
	// Update is called once per frame
	void Update () 
	{
		// With final at 1000, a score of 1000 or more at time-out wins and 999 loses, so only one
		// of the two branches can run.
		if (score >= final && timeLeft < 0) {
			if (score > highscore1) {
				highscore1 = score;
			PlayerPrefs.SetInt ("highscore1", highscore1);
			PlayerPrefs.Save ();
				
			}
			winner.SetActive (true);
			Button2.SetActive (true);
			GameOver ();
			OnPauseGame ();

		}
		if (score < final && timeLeft < 0) {
			loser.SetActive (true);
			Button3.SetActive (true);
			GameOver ();
			OnPauseGame ();

		}
		finalText.text = "Passing Score: " + final;
		timerText.text = "Time Left:  " + timeLeft.ToString ("0.00");
		finalTextf.text = "Passing Score: " + final;
		finalTextp.text = "Passing Score: " + final;

		// Once paused, frame time is 0, so timeLeft stays negative and the ending branch runs
		// again on every frame.
		timeLeft -= Time.deltaTime;
    }
	 
}
