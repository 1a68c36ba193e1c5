/*
 * Runs gameplay and menu scenes through the player loop, driving them with host event lines such
 * as wait, click, hit, enter and key, then checks objects, components, saved preferences and
 * Time.timeScale. Each test gets fresh preferences and time scale from the constructor. Most tests
 * begin with StartGame, which saves a level, loads scene 1 and lets 0.1 seconds pass before any
 * assertion. Objects are looked up by name, and Active treats a failed lookup as inactive, so
 * hidden and missing objects read the same.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Z;

// PlayerPrefs, Time and the scripts' static events are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start's scenes through the player loop with host events.
/// </summary>
public class JobTests
{
    public JobTests()
    {
        // Clears the in-memory preferences, so a test that needs saved values must set them after
        // this and before loading a scene.
        PlayerPrefs.DeleteAll();
        // Several tests end with time stopped at 0, and the next test would otherwise start
        // frozen.
        Time.timeScale = 1;
        Program.RegisterScenes();
    }

    /// <summary>
    /// Lines go to the host one by one in argument order, which tests rely on, such as a pause
    /// click that must come before the wait it should freeze.
    /// </summary>
    static void Play(params string[] events)
    {
        foreach (string line in events)
        {
            Host.Event(line);
        }
    }

    /// <summary>
    /// The level is saved before scene 1 loads because the scene is expected to read it at start.
    /// The 0.1 second wait is why the timer tests see 119.9 rather than 120 before any other wait.
    /// </summary>
    static void StartGame(int level)
    {
        PlayerPrefs.SetInt(GameConstants.keyForLevel, level);
        Player.LoadScene(1);
        Play("wait 0.1");
    }

    static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>
    /// A null lookup counts as inactive, so this cannot tell a hidden object from one that does not
    /// exist.
    /// </summary>
    static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    [Fact]
    public void TimerCountsTheSavedLevelDownAndFailsAtZero()
    {
        StartGame(1);
        Play("wait 10");
        GameTime timer = Get<GameTime>("GameTime");
        // Level 1 starts at 120 seconds, and 120 less the 0.1 start wait and these 10 seconds
        // leaves 109.9. That shows as 1 minute, 49 seconds and 9 tenths, with the bar at 109.9 /
        // 120.
        Assert.Equal(109.9f, timer.levelTimeRemaining, 2);
        Assert.Equal("1:49:9", Get<Text>("TimeText").text);
        Assert.Equal(109.9f / 120, Get<Image>("TimeBar").fillAmount, 3);
        Play("click GameTime AddTime 20");
        Assert.Equal(129.8f, timer.levelTimeRemaining, 2);
        // 129.8 is over the 120 the bar is measured against, so the fill is held at 1.
        Assert.Equal(1, Get<Image>("TimeBar").fillAmount);
        // 131 seconds outruns the 129.8 left, so the round fails, time stops and the saved level
        // stays 1.
        Play("wait 131");
        Assert.True(Active("FailDialog"));
        Assert.False(Active("SuccessDialog"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForLevel));
    }

    [Fact]
    public void PauseStopsTimeAndResetHealthResumes()
    {
        StartGame(1);
        GameTime timer = Get<GameTime>("GameTime");
        // While paused, 5 seconds pass without the timer moving from its 119.9.
        Play("click GamePlayManager GameIsPased true", "wait 5");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(119.9f, timer.levelTimeRemaining, 2);
        Play("click GamePlayManager GameIsPased false", "wait 5");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(114.8f, timer.levelTimeRemaining, 2);
        // A hit of 2 is expected to end the round and stop time, and resetting health must bring
        // back health 1, time scale 1 and the timer.
        Play("hit Player 2");
        Assert.Equal(0, Time.timeScale);
        Play("click Player HealthManager.ResetHealth", "wait 1");
        Assert.Equal(1, Get<Health>("Player").getHealth());
        Assert.Equal(1, Time.timeScale);
        Assert.True(timer.timeEnabled);
    }

    [Fact]
    public void RoundWonHidesTheEnemyUntilTenSecondsAfterTimeResumes()
    {
        StartGame(1);
        // Time is still stopped after the win, so these 20 seconds must not count toward the
        // enemy's return.
        Play("click GamePlayManager GameOver Success", "wait 20");
        Assert.True(Active("SuccessDialog"));
        Assert.False(Active("Enemy"));
        Play("click GamePlayManager GameIsPased false", "wait 9.5");
        Assert.False(Active("Enemy"));
        // The enemy is still hidden 9.5 seconds after resuming and back by 10.5, bracketing the
        // ten seconds.
        Play("wait 1");
        Assert.True(Active("Enemy"));
    }

    [Theory]
    [InlineData(2, 3, 3, 3)]
    [InlineData(3, 3, 4, 4)]
    [InlineData(4, 3, 5, 5)]
    [InlineData(8, 8, 1, 8)]
    public void RoundWonMovesTheSavedLevels(int current, int unlocked, int nextLevel, int nextUnlocked)
    {
        // The next level is the current one plus one, and the unlocked count rises to it when
        // lower: 4 with 3 unlocked gives 5 and 5. Level 8 wraps to 1 and leaves 8 unlocked.
        PlayerPrefs.SetInt(GameConstants.keyForUnlockedLevels, unlocked);
        StartGame(current);
        Play("click GamePlayManager GameOver Success");
        Assert.Equal(nextLevel, PlayerPrefs.GetInt(GameConstants.keyForLevel));
        Assert.Equal(nextUnlocked, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
    }

    [Fact]
    public void HitsAboveTheThresholdCostHealthAndEndTheRound()
    {
        StartGame(1);
        Assert.Equal("100 %", Get<TextMesh>("HealthBar").text);
        // A hit of 1 leaves health at 1 and the round going. A hit of 1.5 takes health to -4,
        // while the bar's fill stops at 0 and its text reads 0 %.
        Play("hit Player 1");
        Assert.Equal(1, Get<Health>("Player").getHealth());
        Assert.False(Active("FailDialog"));
        Play("hit Player 1.5");
        Assert.Equal(-4, Get<Health>("Player").getHealth());
        Assert.Equal(0, Get<Image>("HealthBar").fillAmount);
        Assert.Equal("0 %", Get<TextMesh>("HealthBar").text);
        Assert.True(Active("FailDialog"));
    }

    [Fact]
    public void BlocksInTheIceAreasCompleteTheLevel()
    {
        StartGame(2);
        Assert.False(Active("Level1"));
        Assert.False(Active("Level3"));
        LinkedLevels level = Get<LinkedLevels>("Level2");
        // The Untagged entry must not count. Only the block entry lowers the count to 1 and hides
        // that block.
        Play("enter L2Area1 Untagged", "enter L2Area1 block");
        Assert.Equal(1, Get<RemoveIceObjective>("L2Area1").NumberOFBlockToRemove);
        Assert.True(Active("Untagged"));
        Assert.False(Active("block"));
        Assert.Equal("L2Area1", level.getCurrentObjective().name);
        // The second block finishes area 1: its collider is disabled, its cube hidden, and L2Area2
        // becomes the current objective.
        Play("enter L2Area1 block");
        Assert.False(Get<BoxCollider>("L2Area1").enabled);
        Assert.False(Active("L2Area1Cube1"));
        Assert.Equal("L2Area2", level.getCurrentObjective().name);
        Assert.False(Active("SuccessDialog"));
        // Two blocks complete area 2 and the level, leaving no objective and saving level 3. The
        // next-level click then swaps Level2 for Level3.
        Play("enter L2Area2 block", "enter L2Area2 block");
        Assert.True(Active("SuccessDialog"));
        Assert.Null(level.getCurrentObjective());
        Assert.Equal(3, PlayerPrefs.GetInt(GameConstants.keyForLevel));
        Play("click LevelManager ActiveNextLevel");
        Assert.False(Active("Level2"));
        Assert.True(Active("Level3"));
    }

    [Fact]
    public void DeactiveLevel_1UnlocksTheDoor()
    {
        StartGame(1);
        Play("click LevelManager DeactiveLevel_1");
        Assert.True(Get<DoorScript>("Door1").keySystem.isUnlock);
        Assert.Equal("OpenDoor", Get<Text>("Door1Text").text);
        Assert.False(Active("IceWall1"));
    }

    [Theory]
    [InlineData("ActiveLevel_2", "DeactiveLevel_2", "Book2 LightBeam2", null)]
    [InlineData("ActiveLevel_3", "DeactiveLevel_3", "LightBeam3 Bottle3", "ClosetDoor3")]
    [InlineData(null, "DeactiveLevel_4", "Coffin4", null)]
    [InlineData("ActiveLevel_5", "DeactiveLevel_5", "SpellBook5 LightBeam5", null)]
    [InlineData(null, "DeactiveLevel_6", "Candle6 LightBeam6", "Door6")]
    [InlineData("ActiveLevel_7", "DeactiveLevel_7", "LightBeam7 Rope7", "Door7")]
    [InlineData("ActiveLevel_8", "DeactiveLevel_8", "LightBeam8 Beap8", null)]
    public void LevelTasksSwitchTheirObjectsAndDoors(string activate, string deactivate, string objects, string door)
    {
        StartGame(1);
        // Runs the activate click, then the deactivate click. Because && binds tighter than ||,
        // the activate click is skipped only when there is none, and the objects must then already
        // be active after StartGame.
        foreach (bool on in new[] { true, false })
        {
            if (on && activate != null || !on)
            {
                Play("click LevelManager " + (on ? activate : deactivate));
            }
            foreach (string name in objects.Split(' '))
            {
                Assert.Equal(on, Active(name));
            }
            // A null door name short-circuits the check. Otherwise the door's AbleToDo must follow
            // the same on or off state.
            Assert.True(door == null || Get<Door_Open_Active_GB>(door).AbleToDo == on);
        }
    }

    [Theory]
    [InlineData(5, Environment.EnvironmentStates.nightFoggy, false, true)]
    [InlineData(2, Environment.EnvironmentStates.sunnyFoggy, true, true)]
    [InlineData(12, Environment.EnvironmentStates.night, false, false)]
    [InlineData(0, Environment.EnvironmentStates.sunnyFoggy, true, true)]
    public void EnvironmentFollowsTheSavedLevel(int level, Environment.EnvironmentStates state, bool day, bool fog)
    {
        StartGame(1);
        Assert.True(RenderSettings.fog);
        // Switching to night first gives the level call a state to move away from, so a raised
        // event can be seen. For level 12 the state stays night and the listener must get no
        // event.
        Play("click Environment ChangeEnvironment night");
        Environment.EnvironmentStates? carried = null;
        System.Action<Environment.EnvironmentStates> listener = s => carried = s;
        // The listener is removed before the asserts, since the static event outlives the test.
        Environment.EnvoirnmentStateChangeEvent += listener;
        PlayerPrefs.SetInt(GameConstants.keyForLevel, level);
        Play("click Environment SetEnvoinmentAccordingToLevel");
        Environment.EnvoirnmentStateChangeEvent -= listener;
        // Levels 0 and 2 give sunny fog with light, sky and fog on, level 5 gives foggy night, and
        // level 12 gives plain night with neither.
        Assert.Equal(state, Environment.CurrentEnvironment);
        Assert.Equal(level == 12 ? null : state, carried);
        Assert.Equal(day, Active("MainLight"));
        Assert.Equal(day, Active("SkyDome"));
        Assert.Equal(fog, RenderSettings.fog);
    }

    [Fact]
    public void ScoreSavesOnlyANewHighScoreAndTheMenuShowsIt()
    {
        PlayerPrefs.SetFloat("maxscore", 8);
        StartGame(1);
        Play("click ScoreManager AddScore 5");
        Assert.Equal("5", Get<Text>("ScoreText").text);
        // The first 5 stays under the saved 8, so nothing is saved. The second brings the score to
        // 10, which replaces it, and the menu scene then shows 10.
        Assert.Equal(8, PlayerPrefs.GetFloat("maxscore"));
        Play("click ScoreManager AddScore 5");
        Assert.Equal(10, PlayerPrefs.GetFloat("maxscore"));
        Player.LoadScene(0);
        Assert.Equal("10", Get<Text>("HighScoreText").text);
    }

    [Fact]
    public void ActivatingAVehicleSwitchesItsPartsAndScores()
    {
        StartGame(1);
        Assert.False(Active("CarControls"));
        Play("click VehicalManager ActivateVehicle Car");
        foreach (string part in new[] { "CarControls", "CarCameras", "CarDriver", "CarLights" })
        {
            Assert.True(Active(part));
        }
        Assert.False(Active("CarCover"));
        Assert.Equal(1, Get<Canvas>("CarUI").sortingOrder);
        Assert.Equal(10, Get<ScoreManager>("ScoreManager").currentScore);
        // Index 1 is expected to pick the truck and turn the car parts and the car UI's sort order
        // back off.
        Play("click VehicalManager ActivateVehicle 1");
        Assert.True(Active("TruckControls"));
        Assert.False(Active("CarControls"));
        Assert.False(Active("CarDriver"));
        Assert.Equal(0, Get<Canvas>("CarUI").sortingOrder);
        // Bike is made here at run time. Activating it leaves the truck on, though the score still
        // moves from 10 to 20.
        new GameObject("Bike").AddComponent<Vehicle>();
        Play("click VehicalManager ActivateVehicle Bike");
        Assert.True(Active("TruckControls"));
        Assert.Equal(20, Get<ScoreManager>("ScoreManager").currentScore);
    }

    [Fact]
    public void MenuShowsSavedValuesAndLocksNightModeBelowItsPrice()
    {
        PlayerPrefs.SetFloat("maxscore", 7);
        PlayerPrefs.SetInt("coins", 3);
        PlayerPrefs.SetFloat("maxdistance", 999);
        Player.LoadScene(0);
        Assert.Equal("7", Get<Text>("HighScoreText").text);
        Assert.Equal("3", Get<Text>("CoinsText").text);
        Assert.Equal("999", Get<Text>("DistanceText").text);
        // A saved distance of 999 keeps night mode locked and 1000 unlocks it, which pins the lock
        // boundary between the two.
        Play("click ModeSelection NightMOde");
        Assert.True(Active("LockDialog"));
        Play("click ModeSelection DayMode");
        Assert.True(Active("LevelManager"));
        Assert.Equal(GameMode.day_mode, GameManager.Instance.gameMode);
        PlayerPrefs.SetFloat("maxdistance", 1000);
        Player.LoadScene(0);
        Assert.False(Active("LockImage"));
        Play("click ModeSelection NightMOde");
        Assert.True(Active("LevelManager"));
        Assert.Equal(GameMode.night_mode, GameManager.Instance.gameMode);
    }

    [Fact]
    public void EscapeEnablesThenDisablesItsObjects()
    {
        StartGame(1);
        // Escape is expected to show the pause panel and hide the on-screen controls.
        Play("key Escape");
        Assert.True(Active("PausePanel"));
        Assert.False(Active("UIControls"));
    }
}
