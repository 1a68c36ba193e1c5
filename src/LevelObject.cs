/*
 * Marks an objective and announces it through two static events that carry this object.
 * TriggerEnter raises Objective_triggered, and ObjectiveCompleted raises Objective_Complete, which
 * Level and LevelManager listen to. The flags tell listeners whether it is the final objective and
 * whether to remove it when achieved.
 */
using UnityEngine;

public class LevelObject : MonoBehaviour
{

    public bool isLastObjective=false;
    public bool destroyOnAchievement = true;
    public string ObjectiveText = "test objective text";
    public static event System.Action<GameObject> Objective_triggered;
    public static event System.Action<GameObject> Objective_Complete;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("LevelObject Start() called");
    }

   
    /// <summary>
    /// The parameter is ignored; the event always sends this component's own object.
    /// </summary>
    public void TriggerEnter(GameObject thisObject)
    {

        if (Objective_triggered!=null)
        {
            Objective_triggered(gameObject);

        }

    }

    public void ObjectiveCompleted()
    {
        Debug.Log("LevelObject --> ObjectiveCompleted()");
       
            if (Objective_Complete!=null)
            {
            Objective_Complete(gameObject);

            }


    }
}
