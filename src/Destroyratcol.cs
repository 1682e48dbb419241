using UnityEngine;

public class Destroyratcol : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Destroys anything that enters this trigger, whatever it is.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		
		Destroy (col.gameObject);

	}
	// Update is called once per frame
	void Update () {
		
	}
}
