using UnityEngine;

public class GlobalSound : MonoBehaviour {

	public float newvol;

	// Use this for initialization
	void Start () {


	}
	
	public void OnVolumeChange(float allvolume)
	{
		newvol = allvolume;

	}
	// Update is called once per frame
	void Update () {

		// Rewritten every frame; until OnVolumeChange runs, the Inspector value of newvol applies.
		AudioListener.volume = newvol;
	
	}
}
