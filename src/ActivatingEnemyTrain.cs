/*
 * Starts the enemy train's Animator when an object with the exact engine name below enters this
 * trigger.
 */
using UnityEngine;

public class ActivatingEnemyTrain : MonoBehaviour {

    public  GameObject EnemyTrain;

	void Start () {

        
		
	}// end start
	
	void Update () {
		
	}// end update

   


    void OnTriggerEnter( Collider col)
    {
        // The match is by exact object name, so renaming the engine in the scene silently disables
        // this.
        if(  col.gameObject.name == "Train06_Engine (1)" )
        {
            EnemyTrain.GetComponent<Animator>().enabled = true;
        }
    }
}
