using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Manager2 : MonoBehaviour {

	// Use this for initialization
	private Counter02 Counter02;
	public GameObject winner2;
	public float finalscore = 25f;
	void Start () {
		
		this.Counter02 =GameObject.Find ("Counter02").GetComponent<Counter02> ();

	}

	// Update is called once per frame
	void Update () {
		// Time scale returns to 1 every frame; only a win sets it to 0 again.
		Time.timeScale = 1;
		if (this.Counter02.CollisionCount2 > finalscore) {
			Time.timeScale = 0;
			winner2.SetActive (true);

		}

	}
}
