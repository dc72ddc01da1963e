/*
 * Keeps the area label and progress bar in step with ice-removal objectives by listening to static
 * level object events while enabled. When an objective is triggered, the bar's x scale is set to
 * its blocks to remove over its total blocks. When one completes, the label takes its next area
 * name and the bar is reset from the following objective.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubObjectiveTrigger : MonoBehaviour {

    public Text areaText;
    public Image areaBar;

	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {
        LevelObject.Objective_triggered += ObjectiveTriggered;
        LevelObject.Objective_Complete += showObjectiveComplete; 
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void ObjectiveTriggered(GameObject subObjective)
    {
        LevelObject levelObject = subObjective.GetComponent<LevelObject>();
        // Compares the exact runtime type name, so other objective types, and subclasses of
        // RemoveIceObjective, are ignored.
        if (levelObject.GetType().Name == "RemoveIceObjective")
        {
            RemoveIceObjective thisObjective = subObjective.GetComponent<RemoveIceObjective>();
            Debug.Log("showing subObjective areabar for RemoveIceObjective" + thisObjective.NumberOFBlockToRemove + thisObjective.TotalBlocks);
            if (areaBar != null)
            {
                Vector3 scaleTrans = areaBar.rectTransform.localScale;
                // The 1.0f forces float division: 3 of 12 blocks gives a scale of 0.25.
                float val = (1.0f * thisObjective.NumberOFBlockToRemove) / thisObjective.TotalBlocks;
                Debug.Log("float val:" + val);
                scaleTrans.x = val;
                areaBar.rectTransform.localScale = scaleTrans;
            }   
        }
    }

    void showObjectiveComplete(GameObject subObjective)
    {
        LevelObject levelObject = subObjective.GetComponent<LevelObject>();
        //handle area
        if (levelObject.GetType().Name == "RemoveIceObjective")
        {
            RemoveIceObjective thisObjective = subObjective.GetComponent<RemoveIceObjective>();
            areaText.text = thisObjective.nextAreaName;
            // Without a next objective, only the label changes and the bar keeps its old scale.
            if (thisObjective.next != null)
            {
                RemoveIceObjective nextObjective = thisObjective.next.GetComponent<RemoveIceObjective>();
                Debug.Log("setting next:" + nextObjective.TotalBlocks + nextObjective.NumberOFBlockToRemove);
                if (areaBar != null)
                {
                    Vector3 scaleTrans = areaBar.rectTransform.localScale;
                    scaleTrans.x = (1.0f * nextObjective.NumberOFBlockToRemove) / nextObjective.TotalBlocks;
                    areaBar.rectTransform.localScale = scaleTrans;
                }

            }
        }
    }

    void OnDisable()
    {
        // Mirrors OnEnable so that disabled or destroyed instances stop receiving the static
        // events.
        LevelObject.Objective_triggered -= ObjectiveTriggered;
        LevelObject.Objective_Complete -= showObjectiveComplete; 
    }
}
