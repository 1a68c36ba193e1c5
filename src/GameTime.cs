/*
 * Runs the level countdown. Start makes sure the saved level is at least 1 and takes that level's
 * duration from secondsPerLevel. Each frame, Update then subtracts frame time while enabled and
 * reports a failed game at zero or below. It also formats the remaining time into the text and
 * sets the fill bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour
{
    public float levelTime;
    public float levelTimeRemaining;
    /// <summary>
    /// Indexed by level minus one, so level 1 gets 120 seconds and level 11 gets 220. A level above
    /// 11 keeps whatever levelTime holds from the Inspector.
    /// </summary>
    public float[] secondsPerLevel= {120,130,140,150,160,170,180,190,200,210,220};
    private float minutes;
    private float seconds;
    private float hours;

    public bool timeEnabled=true;
    public Text timeText;

    public Image timeBar;

    public GamePlayManager _gamePlayManager;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt(GameConstants.keyForLevel)==0)
        {
            PlayerPrefs.SetInt(GameConstants.keyForLevel,1);
            PlayerPrefs.Save();
        }
        if(timeText==null)
        {
            timeText = gameObject.GetComponent<Text>();
        }

        setLevelTime();

    }

    private void OnEnable()
    {
        timeEnabled = true;
    }
    public void AddTime(int Seconds) {

        levelTimeRemaining += Seconds;
    }
    private void OnDisable()
    {
        timeEnabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (timeEnabled)
        {
            // Time.deltaTime is scaled, so timeScale 0 also stops the countdown even while this
            // flag is true.
            levelTimeRemaining -= Time.deltaTime;

        }

        // This test sits outside the timeEnabled check, so while the remaining time stays at or
        // below zero, GameOver(Fail) is called on every frame.
        if(levelTimeRemaining<=0)
        {
            timeEnabled = false;
            _gamePlayManager.GameOver(GameOverState.Fail);
        }
        calculateTimeValeus();
        string _timeText = string.Empty;
        // Minutes and hours are total fractional amounts, not remainders. With 150.25 seconds
        // left, minutes is about 2.5 and prints as 2, and seconds is 30, which with the fraction
        // gives "2:30:25".
        if(hours>1)
        {
            _timeText =_timeText  + (int)hours + ":";
        }
        if (minutes > 1)
        {
            _timeText = _timeText + (int)minutes + ":";
        }
        _timeText = _timeText + (int)seconds+":";
        int fractionDigits = FractionalPart(levelTimeRemaining);

        _timeText =_timeText+ fractionDigits;
        
        timeText.text = _timeText;

        ScaleBar();

    }
    /// <summary>
    /// Formats to at most two decimals and parses the digits after the point, so 150.25 gives 25. A
    /// whole number has no point; IndexOf then returns -1, and the whole string is parsed.
    /// </summary>
    int FractionalPart(double n)
    {
        string stringNum = n.ToString("#.##", System.Globalization.CultureInfo.InvariantCulture);
       return int.Parse( stringNum.Substring(stringNum.IndexOf(".") + 1));
        
    }

    void calculateTimeValeus()
    {
        minutes = levelTimeRemaining / 60;
        hours = minutes / 60;
        seconds = levelTimeRemaining % 60;
    }

    void ScaleBar()
        {
        if(timeBar !=null)
        {
            // Fill is the remaining time over the total, so 60 seconds left of 120 gives 0.5.
            timeBar.GetComponent<Image>().fillAmount = levelTimeRemaining / levelTime;

        }
    }

    void setLevelTime()
    {

        int currentLevel= PlayerPrefs.GetInt(GameConstants.keyForLevel);

        if(currentLevel<=secondsPerLevel.Length)
        {
            levelTime = secondsPerLevel[currentLevel - 1];
        }
        levelTimeRemaining = levelTime;
        // The chosen duration is also saved, truncated to whole seconds, under the "Time" key.
        PlayerPrefs.SetInt("Time",(int) levelTime);
        
    }
}
