/*
 * Shows one level at a time. Start gathers its children as levels, hides them all and enables the
 * one matching the saved level. It forwards completion from Level.levelCompletedEvent to
 * GamePlayManager as a success. It also has public per-level methods that switch each level's task
 * objects, such as beams, doors and items, on or off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Filled from child order in Start, so child 0 is level 1; any Inspector assignment is
    /// replaced.
    /// </summary>
    public GameObject[] levels;
    public GameObject failDialouge;
    public GameObject SuccessDialouge;
    public GamePlayManager _GamePlayManager;
    public GameObject _Enmy;
    public GameObject _TimeActivetor;

    private GameObject currentLevel;
    public ObjectiveManager _ObjectiveManager;

    public GameObject _UI_Controls;


    //Task Of Level 1

    public DoorScript _DoorLevel_1;
    public GameObject[] Gb_Level_1;


    //Task Of Level 2

    public GameObject _Book;
    public GameObject _lightBeam;

    //Task Of Level 3

    public GameObject _Bottle_l3;
    public GameObject _lightBeam_l3;
    public Door_Open_Active_GB Closet_door_l3;

    //Task Of Level 4

    public GameObject _Coffin_Level_4;

    // Task Of Level 5
    public GameObject _SpellBook_Level_5;
    public GameObject _LightBeam_Level_5;

    //Task Of Level 6
    public GameObject _LightBeam_Level_6;
    public GameObject _Candel_Level_6;
    public Door_Open_Active_GB _Door_Level_6;


    //Task Of Level 7
    public GameObject _LightBeam_Level_7;
    public GameObject _Rope_Level_7;
    public Door_Open_Active_GB _Door_Level_7;

    //Task Of Level 8
    public GameObject _LightBeam_Level_8;
    public GameObject _beap_Level_8;






    // Start is called before the first frame update

    void Start()
    {
        // Disable all the levels 
        levels = new GameObject[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {
            levels[i] = transform.GetChild(i).gameObject;
            levels[i].SetActive(false);

        }

        ActivateCurrentLevel();
        if (!_ObjectiveManager)
        {
            print("objective Text ref in not set in InSpector ");
        }
    }


   
    private void OnEnable()
    {
        // All three are static events, so they are removed again in OnDisable. Otherwise the
        // handlers of a disabled or destroyed manager would still be invoked.
        Level.levelCompletedEvent += levelComplete;
        LevelObject.Objective_triggered += objectiveTriggerCallBack;
        LevelObject.Objective_Complete += ObjectiveCompletedCallBack;
    }

    private void ActivateCurrentLevel()
    {
        // Defaults to 1 when unset, and level N selects child N-1, so a saved 3 enables the third
        // child. A value of 0, or one above the child count, throws an index exception.
        int currentLevel = PlayerPrefs.GetInt(GameConstants.keyForLevel, 1);
        print("ActivateCurrentLevel " + currentLevel);
        this.currentLevel = levels[currentLevel - 1];
        this.currentLevel.SetActive(true);
       
    }

    private void setArrow()
    {
       
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    void objectiveTriggerCallBack(GameObject obj)
    {
        Debug.Log("LevelManager --> objectiveTriggerCallBack() - objective Name "+obj.name);
    }
    void ObjectiveCompletedCallBack(GameObject obj)
    {
        Debug.Log("LevelManager --> ObjectiveCompletedCallBack() - objective Name " + obj.name);
    }

    /// <summary>
    /// GameOver shows GamePlayManager's own success dialog; this then also activates the dialog
    /// referenced here.
    /// </summary>
    public void levelComplete(GameObject obj)
     {
        _GamePlayManager.GameOver(GameOverState.Success);
        SuccessDialouge.SetActive(true);
       
    }
    public void levelFailed(GameObject obj)
    {
        _GamePlayManager.GameOver(GameOverState.Fail);
        failDialouge.SetActive(true);
       
    }
    private void OnDisable()
    {
        Level.levelCompletedEvent -= levelComplete;
        LevelObject.Objective_triggered -= objectiveTriggerCallBack;
        LevelObject.Objective_Complete -= ObjectiveCompletedCallBack;
    }

    public GameObject getCurrentLevel()
    {
        return currentLevel;
    }
    /// <summary>
    /// Reads the level key again, so calling this after a successful GameOver enables the level
    /// that GameOver just saved. With level 2 finished, the third child is shown.
    /// </summary>
    public void ActiveNextLevel() {


        // Disable all the levels 

        for (int i = 0; i < transform.childCount; i++)
        {
            // Assumes levels has one entry per child, as built in Start; children added later
            // would index past the array.
            levels[i].SetActive(false);

        }

        // Active the level

        int currentLevel = PlayerPrefs.GetInt(GameConstants.keyForLevel, 1);
        print("ActivateCurrentLevel " + currentLevel);
        this.currentLevel = levels[currentLevel - 1];
        this.currentLevel.SetActive(true);
    }

    //Actives for Level Wise Buggy
    //level 1
    public void DeactiveLevel_1()
    {
        print("Level 1 object Deactivaed");
        //Getting acess to key
        _DoorLevel_1.keySystem.isUnlock = true;
        _DoorLevel_1.SetOpenText("OpenDoor");
        //The Ice gb will be removed.

        if (Gb_Level_1 != null)
        {
            foreach (var item in Gb_Level_1)
            {
                item.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Activate methods exist for levels 2, 3, 5, 7 and 8, and each is undone by the matching
    /// Deactive method. The bottle, coffin and candle are only ever switched off here.
    /// </summary>
    public void ActiveLevel_2()
    {
        _Book.SetActive(true);
        _lightBeam.SetActive(true);

    }
    public void ActiveLevel_3()
    {
        // Shows the beam and sets the closet door's AbleToDo flag; the bottle is not enabled here
        // but is hidden in DeactiveLevel_3.
        _lightBeam_l3.SetActive(true);
        Closet_door_l3.AbleToDo = true;

    }
    public void ActiveLevel_5()
    {
        _SpellBook_Level_5.SetActive(true);
        _LightBeam_Level_5.SetActive(true);


    }

    public void ActiveLevel_7()
    {
        _LightBeam_Level_7.SetActive(true);
        _Rope_Level_7.SetActive(true);
        // The flag is set true here and false in DeactiveLevel_7.
        _Door_Level_7.AbleToDo = true;
    }
    public void ActiveLevel_8()
    {
        _LightBeam_Level_8.SetActive(true);
        _beap_Level_8.SetActive(true);
    }





    //DeActives for level wise buggy

    public void DeactiveLevel_2()
    {
        _Book.SetActive(false);
        _lightBeam.SetActive(false);
    }
    public void DeactiveLevel_3()
    {
        _Bottle_l3.SetActive(false);
        _lightBeam_l3.SetActive(false);
        Closet_door_l3.AbleToDo = false;
        
    }
    public void DeactiveLevel_4()
    {
        _Coffin_Level_4.SetActive(false);
        

    }
    public void DeactiveLevel_5()
    {
        _SpellBook_Level_5.SetActive(false);
        _LightBeam_Level_5.SetActive(false);
    }
    public void DeactiveLevel_6()
    {
        _Candel_Level_6.SetActive(false);
        _LightBeam_Level_6.SetActive(false);
        _Door_Level_6.AbleToDo = false;
    }
    public void DeactiveLevel_7()
    {
        _LightBeam_Level_7.SetActive(false);
        _Rope_Level_7.SetActive(false);
        _Door_Level_7.AbleToDo = false;

    }

    public void DeactiveLevel_8()
    {
        _LightBeam_Level_8.SetActive(false);
        _beap_Level_8.SetActive(false);
    }
    //End Of Actives for Level Wise Buggy
}
