/*
 * Keeps the assigned follow script disabled until the RayCasting_ForGoingInsideOfTrain component
 * on this object reports that the player may go inside the train.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ForTesting : MonoBehaviour {


    public MonoBehaviour FollowScriptJS;

   void Awake()
    {
        FollowScriptJS.enabled = false;
    }

	void Start () {
	    
	}// end start
	
	void Update () {

        // Once enabled, the script is not disabled again here.
        if( GetComponent<RayCasting_ForGoingInsideOfTrain>().You_Can_Go_Inside_The_Train == true)
        {
            FollowScriptJS.enabled = true;
        }
        
	}// end update
}
