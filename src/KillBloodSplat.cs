/*
 * Destroys its own game object 0.1 seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class KillBloodSplat : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (wait ());

		}
		IEnumerator wait(){
			// This is scaled time, so while timeScale is 0 the wait never ends.
			yield return new WaitForSeconds (.1f);
			Destroy (this.gameObject);
		}
}
