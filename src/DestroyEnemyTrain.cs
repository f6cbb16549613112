/*
 * Destroys any object named exactly "E_Train" that enters this trigger.
 */
using UnityEngine;

public class DestroyEnemyTrain : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "E_Train")
		{
			print("Destroyyyyyyyyyyyyyyyyyyyyyyyyyyeeeeeeeeeeeddddddd");
			Destroy(col.gameObject);
		}
	}
}
