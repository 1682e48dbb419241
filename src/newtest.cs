using UnityEngine;

/// <summary>
/// Holds the last value passed to diarrhea and does nothing else with it.
/// </summary>
public class newtest : MonoBehaviour {
	public float testnum;
	// Use this for initialization
	void Start () {
		
	}
	
	public void diarrhea(float ass)
	{
		testnum = ass;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
