/*
 * Watches four counter components and ends the match when one of them passes finalscore. It then
 * freezes time, shows that counter's winner object and sets isGameOver. Start also freezes time,
 * so play waits until something else restores timeScale. Slidernew lets a slider change the target
 * and shows the new value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour {

	// Use this for initialization
	private Counter Counter;
	private Counter02 Counter02;
	private Counter03 Counter03;
	private Counter04 Counter04;
	public GameObject winner1;
	public GameObject winner2;
	public GameObject winner3;
	public GameObject winner4;
	public float finalscore = 25f;
	public Text finalscorestarttext;
	public float newValue = 5f;
	public float newNum;
	public bool isGameOver;
	void Start () {
		Time.timeScale = 0;
		// Find needs objects named Counter01 to Counter04 in the scene, each carrying the matching
		// component.
		this.Counter = GameObject.Find ("Counter01").GetComponent<Counter> ();
		this.Counter02 =GameObject.Find ("Counter02").GetComponent<Counter02> ();
		this.Counter03 =GameObject.Find ("Counter03").GetComponent<Counter03> ();
		this.Counter04 =GameObject.Find ("Counter04").GetComponent<Counter04> ();
		isGameOver = false;
	}
	public void Slidernew(float newValue)
	{
		finalscore = newValue;
		finalscorestarttext.text = finalscore.ToString ();
	}
	// Update is called once per frame
	void Update () {
		// The checks run from 1 to 4 and stop at the first count strictly above finalscore. With a
		// target of 25, a count of 26 wins, and if two counters pass on the same frame, the
		// lower-numbered one wins.
		if (this.Counter.CollisionCount > finalscore) {
			Time.timeScale = 0;
			winner1.SetActive (true);
			isGameOver=true;
		}else
			if (this.Counter02.CollisionCount2 > finalscore) {
				Time.timeScale = 0;
				winner2.SetActive (true);
				isGameOver=true;
			}else
				if (this.Counter03.CollisionCount3 > finalscore) {
					Time.timeScale = 0;
				winner3.SetActive (true);
				isGameOver = true;
				}else
					if (this.Counter04.CollisionCount4 > finalscore) {
						Time.timeScale = 0;
					winner4.SetActive (true);
					isGameOver = true;
					}
		
	}
}
