/*
 * Treats every direct child of its object as an objective, collected in Start. While enabled it
 * listens to the static LevelObject.Objective_Complete event. Subclasses override
 * objectiveCallBack to decide progress and call levelCompleted, which raises the static
 * levelCompletedEvent with this level's object.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
    public GameObject[] objectives;

    public static event System.Action<GameObject> levelCompletedEvent;

    protected virtual void Start()
    {
        Debug.Log("Level--> Start ()");
        initilize();

    }
    private void OnEnable()
    {
        // The event is static, so an enabled Level is told of completions from any LevelObject,
        // not only its own children.
        LevelObject.Objective_Complete += objectiveCallBack;
    }

    /// <summary>
    /// collects all childs as the objectives of the level
    /// </summary>
    void initilize()
    {
        Debug.Log("Levels Are being initilized");

        // Rebuilt from the hierarchy at Start, replacing any Inspector assignment; the order
        // follows sibling order.
        objectives = new GameObject[transform.childCount];

        for (int i = 0; i <transform.childCount; i++)  
        {
            objectives[i] = transform.GetChild(i).gameObject;
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
    protected virtual void objectiveCallBack(GameObject obj)
    {
        Debug.Log("Level--> objectiveCallBack ");

        LevelObject objectiveObject= obj.GetComponent<LevelObject>();
        if (objectiveObject.destroyOnAchievement==true)
        {
            Debug.Log("now Destroy the objective");

        }
    }
    protected virtual void levelCompleted() {

        if(levelCompletedEvent!=null)
        {
            levelCompletedEvent(gameObject);
        }

    }

    private void OnDisable()
    {
        LevelObject.Objective_Complete -= objectiveCallBack;
    }
}
