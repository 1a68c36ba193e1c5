/*
 * A level whose objectives are tracked by an index into the inherited objectives array. Each
 * completion either advances the index or, when the completed object is flagged as last, sets it
 * to -1 and raises level completion.
 */
using UnityEngine;

public class LinkedLevels : Level
{

    private GameObject currentNode;
    private int currentNodeIndex;

    protected override void Start()
    {
        Debug.Log("LinkedLevels --> Start ()");
        base.Start();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    protected override void objectiveCallBack(GameObject obj)
    {

        Debug.Log("LinkedLevels--> objectiveCallBack objective:"+obj.name);


        LevelObject levelObject=obj.GetComponent<LevelObject>();
        if (levelObject.isLastObjective==true)
        {
            Debug.Log("LinkedLevels --> Last objective");
            // -1 makes getCurrentObjective return null from then on.
            currentNodeIndex = -1;
            base.levelCompleted();
        }
        else
        {
            // Advances on any non-last completion from any LevelObject, so two completions move
            // the index from child 0 to child 2.
            currentNodeIndex=currentNodeIndex+1;
        }
        base.objectiveCallBack(obj);
    }

    public GameObject getCurrentObjective()
    {
        Debug.Log("Current Index Value" + currentNodeIndex);
        // The index starts at 0, so the first child is current at first; an index past the array
        // end throws.
        if (currentNodeIndex>=0 && objectives[currentNodeIndex]!=null)
        {
            return objectives[currentNodeIndex];

        }
        return null;
        
    }
  
}
