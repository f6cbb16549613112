using UnityEngine;

public class If_Train_Is_Collided_With_Animals : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The object removes itself when the engine touches it.
	/// </summary>
	void OnTriggerEnter (Collider col) 
	{
		if(col.gameObject.name == "Train06_Engine (1)")
		{
			Destroy(gameObject);
		}
	}

}
