using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HighScores : MonoBehaviour
{
	private GameController GameController;
    public Text HighScoreText;
    /// <summary>
    /// Read only as the fallback, so the display shows 0 when no score is saved.
    /// </summary>
    public static int highscore1 = 0;

    // Use this for initialization
    void Start()
    {
        // Reads the same key GameController writes when the player beats the best score.
        HighScoreText.text = "Highest Score: " + PlayerPrefs.GetInt("highscore1", highscore1);
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    
}
