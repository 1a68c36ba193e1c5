using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public float currentScore = 0;
    public float MaxScore = 0;
    public Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        UpdatePersistantScore();
        scoreText.text =currentScore.ToString();
    }
    /// <summary>
    /// used to fetch score from shared preferance
    /// </summary>
    void UpdatePersistantScore() {
        // The high score persists under "maxscore", while the current score restarts at 0 on every
        // load.
        MaxScore = PlayerPrefs.GetFloat("maxscore", 0);
    }

    public void AddScore(float score)
    {

        currentScore += score;
        if(currentScore>MaxScore)
        {
            // Written as soon as it is exceeded, without an explicit Save. It reaches disk on
            // PlayerPrefs' normal flush.
            PlayerPrefs.SetFloat("maxscore", currentScore);
            MaxScore = currentScore;
        }
        scoreText.text = currentScore.ToString();

    }
}
