/*
 * Tracks the cheese's health and a countdown that ends the round in failure or victory. Each
 * collision with a rat or roach clone plays a gulp, destroys the critter and subtracts
 * cheeseDamage. Reaching 0 opens FailMenu and freezes time. Update counts the timer down,
 * refreshes the labels, checks for a win and swaps among four cheese models by health.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class CheeseHealth : MonoBehaviour
{



	public int startingHealth = 100;

	public int cheeseDamage = 5;


	public int currentHealth;

	public Text cheeseText;
	public Text cheeseText2;
	public GameObject FailMenu;
	public GameObject WinMenu;

	bool isDead;
	bool damaged;

	public GameObject cheese1;
	public GameObject cheese2;
	public GameObject cheese3;
	public GameObject cheese4;

	GameController GameController;

	public AudioClip Gulp;

	public Text timeLeftcheesetext;
	public float timeLeftcheese = 30f;




	void Awake ()
	{
		


		currentHealth = startingHealth;

	}
	private void OnCollisionEnter(Collision col){

		// Critters are matched by exact instance name, so only clones of these four prefabs do
		// damage.
		if (col.gameObject.name == "rat1(Clone)"){

			AudioSource.PlayClipAtPoint (Gulp, transform.position);

		Destroy (col.gameObject);

			TakeDamage();

		}
				if (col.gameObject.name == "rat2(Clone)"){

					AudioSource.PlayClipAtPoint (Gulp, transform.position);

				Destroy (col.gameObject);

					TakeDamage();

				}
				if (col.gameObject.name == "roach1(Clone)"){

					AudioSource.PlayClipAtPoint (Gulp, transform.position);

					Destroy (col.gameObject);

					TakeDamage();

				}
				if (col.gameObject.name == "roach2(Clone)"){

					AudioSource.PlayClipAtPoint (Gulp, transform.position);

					Destroy (col.gameObject);

					TakeDamage();

				}
	
				
	}

	public void TakeDamage()
	{



		damaged = true;


		currentHealth -= cheeseDamage;


		// isDead keeps Death from running twice. With the defaults, 100 / 5 = 20 hits bring health
		// to 0.
		if(currentHealth <= 0 && !isDead)
		{
			Death ();
		}
	}


	void Death ()
	{
		

		isDead = true;


		FailMenu.SetActive(true);
		Time.timeScale = 0f;




	}

	void Winner(){


		// A win needs at least 1 health once the timer passes zero. Update keeps running after
		// timeScale is 0, but deltaTime is then 0, so the timer stops.
		if (currentHealth >= 1 && timeLeftcheese < 0f) {
			WinMenu.SetActive (true);
			Time.timeScale = 0f;
		}
	}


	void Update()
	{

		
		cheeseText.text = "Cheese Health:" + currentHealth;

		cheeseText2.text = "Cheese Health:" + currentHealth;
		timeLeftcheese -= Time.deltaTime;
		timeLeftcheesetext.text = "Time Left:  " + (timeLeftcheese).ToString("0.00");

		Winner ();

		// The thresholds are checked in order and later matches override earlier ones. So 60 shows
		// cheese2, 20 shows cheese4, and health above 100 changes no model.
		if (currentHealth <= 100) {

			cheese1.SetActive (true);
			cheese2.SetActive (false);
			cheese3.SetActive (false);
			cheese4.SetActive (false);

		}
		if (currentHealth <= 75) {

			cheese1.SetActive (false);
			cheese2.SetActive (true);
			cheese3.SetActive (false);
			cheese4.SetActive (false);

		}
		if (currentHealth <= 50) {

			cheese1.SetActive (false);
			cheese2.SetActive (false);
			cheese3.SetActive (true);
			cheese4.SetActive (false);

		}
		if (currentHealth <= 25) {

			cheese1.SetActive (false);
			cheese2.SetActive (false);
			cheese3.SetActive (false);
			cheese4.SetActive (true);

		}

	}

}
