using UnityEngine;


/// <summary>
/// Damage and the Gulp sound are handled in CheeseHealth.OnCollisionEnter, not here.
/// </summary>
public class CheeseDamage : MonoBehaviour
{
	CheeseHealth CheeseHealth;

	public AudioClip Gulp;

	// Use this for initialization
	void Start () {
	
	}
	
}
