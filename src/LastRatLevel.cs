/*
 * A click loads the scene whose name matches lastScene and restores timeScale to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LastRatLevel : MonoBehaviour {

	// Use this for initialization
	public Object lastScene;
	void Start () {
		
	}
	public void OnMouseDown()
	{
		SceneManager.LoadScene (lastScene.name);
		Time.timeScale = 1;
	}
}
