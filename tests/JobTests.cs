using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, Time and the scripts' static events are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    [Fact]
    public void TimerCountsTheSavedLevelDown()
    {
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 2);
        Player.scenes.Clear();
        Player.scenes.Add(() =>
        {
            GameTime time = new GameObject("GameTime").AddComponent<GameTime>();
            time.timeText = time.gameObject.AddComponent<Text>();
            time._gamePlayManager = new GameObject("GamePlayManager").AddComponent<GamePlayManager>();
            time._gamePlayManager._GameTime = time;
        });
        Player.LoadScene(0);
        Host.Event("wait 10.5");
        GameTime timer = GameObject.Find("GameTime").GetComponent<GameTime>();
        Assert.Equal(130, timer.levelTime);
        Assert.Equal(119.5f, timer.levelTimeRemaining, 2);
        Assert.Equal("1:59:5", timer.timeText.text);
    }
}
