using UnityEngine;

public class loadlvl2 : MonoBehaviour {
	/// <summary>
	/// Treated as a build index, not a scene name.
	/// </summary>
	public int NextScene1;
	// Use this for initialization
	void Start () {
		
	}
	public void loadsceneads()
	{
		Application.LoadLevel (NextScene1);
	}
}
