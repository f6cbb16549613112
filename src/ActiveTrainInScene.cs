/*
 * Chooses which of four train objects is active when the scene loads, based on four integer flags
 * in PlayerPrefs. It then moves the shared carriage objects under that train. The flags are
 * checked in order, so if several equal 1, the lowest-numbered train wins. If all four read 0,
 * Trains[0] is shown and no carriage is moved. Keys that were never saved also read 0 through
 * GetInt. If a flag holds any value other than 0 or 1, no branch runs.
 */
using UnityEngine;

public class ActiveTrainInScene : MonoBehaviour {

	/// <summary>
	/// Read by index 0 to 3, so the array needs four entries in train order.
	/// </summary>
	public GameObject[] Trains;
	/// <summary>
	/// These three objects are placed under child index 1 of the chosen train.
	/// </summary>
	public GameObject[] CarriageAChild;
	/// <summary>
	/// These three objects are placed under child index 2 of the chosen train.
	/// </summary>
	public GameObject[] CarriageBChild;
	// Use this for initialization
	void Awake () 
	{
		if(PlayerPrefs.GetInt("Train1_Active_Level") == 0 && PlayerPrefs.GetInt("Train2_Active_Level") == 0 && PlayerPrefs.GetInt("Train3_Active_Level") == 0 && PlayerPrefs.GetInt("Train4_Active_Level") == 0)
		{
			Trains[0].gameObject.SetActive (true);	
		}
		else if(PlayerPrefs.GetInt("Train1_Active_Level") == 1)
		{
				Trains[0].gameObject.SetActive (true);	
				// GetChild(1) and GetChild(2) depend on the order of children in each train's
				// hierarchy. Every train needs at least three children, with the carriage anchors
				// at those indices.
				CarriageAChild[0].transform.parent = Trains[0].transform.GetChild(1).transform;
				CarriageAChild[1].transform.parent = Trains[0].transform.GetChild(1).transform;
				CarriageAChild[2].transform.parent = Trains[0].transform.GetChild(1).transform;
				
				CarriageBChild[0].transform.parent = Trains[0].transform.GetChild(2).transform;
				CarriageBChild[1].transform.parent = Trains[0].transform.GetChild(2).transform;
				CarriageBChild[2].transform.parent = Trains[0].transform.GetChild(2).transform;
			
		}
		else if(PlayerPrefs.GetInt("Train2_Active_Level") == 1)
		{
				// From train 2 on, each branch also hides the other three trains, so exactly one
				// train stays active.
				Trains[1].gameObject.SetActive (true);	
				
				Trains[0].gameObject.SetActive (false);
				Trains[2].gameObject.SetActive (false);
				Trains[3].gameObject.SetActive (false);
				
				CarriageAChild[0].transform.parent = Trains[1].transform.GetChild(1).transform;
				CarriageAChild[1].transform.parent = Trains[1].transform.GetChild(1).transform;
				CarriageAChild[2].transform.parent = Trains[1].transform.GetChild(1).transform;
				
				CarriageBChild[0].transform.parent = Trains[1].transform.GetChild(2).transform;
				CarriageBChild[1].transform.parent = Trains[1].transform.GetChild(2).transform;
				CarriageBChild[2].transform.parent = Trains[1].transform.GetChild(2).transform;		
		}
		else if(PlayerPrefs.GetInt("Train3_Active_Level") == 1)
		{
				Trains[2].gameObject.SetActive (true);	
				
				Trains[1].gameObject.SetActive (false);
				Trains[0].gameObject.SetActive (false);
				Trains[3].gameObject.SetActive (false);
				
				CarriageAChild[0].transform.parent = Trains[2].transform.GetChild(1).transform;
				CarriageAChild[1].transform.parent = Trains[2].transform.GetChild(1).transform;
				CarriageAChild[2].transform.parent = Trains[2].transform.GetChild(1).transform;
				
				CarriageBChild[0].transform.parent = Trains[2].transform.GetChild(2).transform;
				CarriageBChild[1].transform.parent = Trains[2].transform.GetChild(2).transform;
				CarriageBChild[2].transform.parent = Trains[2].transform.GetChild(2).transform;	
		}
		else if(PlayerPrefs.GetInt("Train4_Active_Level") == 1)
		{
				Trains[3].gameObject.SetActive (true);	
				
				Trains[1].gameObject.SetActive (false);
				Trains[2].gameObject.SetActive (false);
				Trains[0].gameObject.SetActive (false);

				CarriageAChild[0].transform.parent = Trains[3].transform.GetChild(1).transform;
				CarriageAChild[1].transform.parent = Trains[3].transform.GetChild(1).transform;
				CarriageAChild[2].transform.parent = Trains[3].transform.GetChild(1).transform;
				
				CarriageBChild[0].transform.parent = Trains[3].transform.GetChild(2).transform;
				CarriageBChild[1].transform.parent = Trains[3].transform.GetChild(2).transform;
				CarriageBChild[2].transform.parent = Trains[3].transform.GetChild(2).transform;
		}
	}


}
