/*
 * An objective that destroys each collider entering with the blockTagToRemove tag until the set
 * number is gone. It then activates next, disables its own BoxCollider and the cubes under its
 * first child, and reports completion. Any entry made before then reports a trigger instead.
 */
using UnityEngine;

public class RemoveIceObjective : LevelObject
{
    public int NumberOFBlockToRemove=10;
    public int TotalBlocks=0;
    public string blockTagToRemove = "block";
    public string areaName = "Area 1";
    public string nextAreaName = "Area 2";
    public GameObject next;
    // Start is called before the first frame update
    void Start()
    {
        // Keeps the starting count, while NumberOFBlockToRemove counts down what remains.
        TotalBlocks = NumberOFBlockToRemove;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider collidedObject)
    {
        if (NumberOFBlockToRemove>0)
        {
            if (collidedObject.tag== blockTagToRemove)
            {
                NumberOFBlockToRemove = NumberOFBlockToRemove - 1;
                Destroy(collidedObject.gameObject);
            }
        }
       
        // Checked after every entry, not only tagged ones. With NumberOFBlockToRemove set to 0,
        // the first collider of any tag completes the objective.
        if (NumberOFBlockToRemove==0)
        {
            Debug.Log("RemoveIceObjective --> calling base.ObjectiveCompleted()");
            if (next != null)
            {
                next.SetActive(true);
            }
            

            // Needs a BoxCollider on this object and at least one child holding the ice cubes;
            // otherwise these calls throw.
            base.gameObject.GetComponent<BoxCollider>().enabled=false;
            GameObject childParent = base.gameObject.transform.GetChild(0).gameObject;//IceSheet
            //disbale the individual cubes of the ice
            for (int i = 0; i <childParent.transform.childCount; i++)
            {
                Debug.Log("child name:" + childParent.name);
                childParent.transform.GetChild(i).gameObject.SetActive(false);

            }
            base.ObjectiveCompleted();
        }
        else
        {
            // Reached for every entry before the count hits zero, untagged ones included. With 10
            // blocks, the first nine tagged entries each raise Objective_triggered.
            base.TriggerEnter(gameObject);
        }
       
    }
}
