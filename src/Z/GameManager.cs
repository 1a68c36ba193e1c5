using UnityEngine;

namespace Z
{
    /// <summary>
    /// One instance that outlives scene loads. The menu values read what was last saved in PlayerPrefs.
    /// </summary>
    public class GameManager
    {
        private static GameManager _instance;
        public GameMode gameMode;

        public static GameManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GameManager();
                }
                return _instance;
            }
        }

        // ScoreManager saves the high score under "maxscore".
        public float HighScore
        {
            get { return PlayerPrefs.GetFloat("maxscore", 0); }
        }

        public int Coins
        {
            get { return PlayerPrefs.GetInt("coins", 0); }
        }

        public float MaximumDistance
        {
            get { return PlayerPrefs.GetFloat("maxdistance", 0); }
        }
    }
}
