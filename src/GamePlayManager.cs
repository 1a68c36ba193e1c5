/*
 * Controls pausing and the end of a round. The pause property freezes or restores Time.timeScale
 * and the GameTime countdown together. GameOver stops both and shows the success or fail dialog.
 * On success it also hides the enemy for ten seconds and advances the saved level and
 * unlocked-level keys in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class GamePlayManager : MonoBehaviour
{
    [SerializeField]
    private bool _gameIsPaued;
    /// <summary>
    /// Assigning this property is what pauses or resumes, because the setter calls PauseGame or
    /// ResumeGame. Changing the serialized field alone moves neither timeScale nor the countdown.
    /// </summary>
    public bool GameIsPased
    {
        get { return _gameIsPaued; }
       set {
                _gameIsPaued = value;
                if (_gameIsPaued)
                {
                    PauseGame();
                }
                else
                {
                    ResumeGame();
                }
            }
    }
    public GameTime _GameTime;
    public GameObject _SuccessDialouge;
    public GameObject _FailDialouge;
    public GameObject _Emeny;
    public FPH_PlayerController _FPH_PlayerController;
    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale is static and persists across scene loads, so a pause or game over in a
        // previous scene would leave it at 0 without this reset.
        Time.timeScale = 1;    
    }

    private void PauseGame()
    {
        Time.timeScale = 0;
        _GameTime.timeEnabled = false;
    }
    private void ResumeGame() {
        Time.timeScale = 1;
        _GameTime.timeEnabled = true;

    }
    /// <summary>
    /// Called the gameover forcefully
    /// </summary>
    /// <param name="m_GameOverState"></param>
    public void GameOver(GameOverState m_GameOverState) {
        _GameTime.timeEnabled = false;
        Time.timeScale = 0;
        if (m_GameOverState == GameOverState.Success)
        {
            _SuccessDialouge.SetActive(true);
            //Enmy will be activated after some delay
            _Emeny.SetActive(false);
            // WaitForSeconds counts scaled time, and timeScale was just set to 0 above, so the ten
            // seconds only elapse once time runs again.
            StartCoroutine(Enmy_timeDelay());
            //IncreaseLevel
         int currnetLev=   PlayerPrefs.GetInt(GameConstants.keyForLevel, 1);
            int unlockedLevel=   PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels, 1);
       

            // Finishing level 8 sets the current level back to 1 and leaves the unlocked count as
            // it was.
            if (currnetLev==8)
            {
                PlayerPrefs.SetInt(GameConstants.keyForLevel, 1);
                PlayerPrefs.Save();
            }
            else
            {
                print("//is level is already locked then move to next level only");
                // With current 2 and unlocked 3, current becomes 3 and unlocked stays 3. Finishing
                // the highest unlocked level sets both to the next.
                if (currnetLev<unlockedLevel)
                {
                    print("Current Level " + currnetLev);
                    PlayerPrefs.SetInt(GameConstants.keyForLevel, currnetLev + 1);
                    PlayerPrefs.Save();
                }
                else
                {
                    print("//New Level Is Going to UNlocked");
                    PlayerPrefs.SetInt(GameConstants.keyForUnlockedLevels, currnetLev+1);
                    PlayerPrefs.SetInt(GameConstants.keyForLevel, currnetLev+1);
                    PlayerPrefs.Save();
                    print("CurrentLevel " + (currnetLev+1)+ "UnlockedLevel " + (unlockedLevel+1));
                    currnetLev = PlayerPrefs.GetInt(GameConstants.keyForLevel, 1);
                    unlockedLevel= PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels, 1);
                    print("CurrentLevel "+ currnetLev+ "UnlockedLevel " + unlockedLevel);
                }
               

            }

        }
        // A failure only shows the fail dialog; neither saved level key is changed.
        if (m_GameOverState==GameOverState.Fail)
        {
            _FailDialouge.SetActive(true);

        }

    }

    private void Crashed()
    {

        GameOver(GameOverState.Fail);
    }
    IEnumerator Enmy_timeDelay()
    {
        yield return new WaitForSeconds(10);
        if (!_Emeny.activeInHierarchy)
        {
            _Emeny.SetActive(true);
        }
        else
        {
            Debug.Log("Emny is Already active in scence");
        }

    }


}
