/*
 * Resets timeScale, which persists across scene loads, and then loads the scene named in level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Restart : MonoBehaviour {
	public string level;
	// Use this for initialization
	void Start () {
		
	}
	
	public void restart()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene (level);
	}
}
