/*
 * Activates the animal end point when the saved "Animals" flag is 1 and the human end point
 * otherwise, after hiding both in Awake.
 */
using UnityEngine;

public class AnimalEndPoint_Or_HumanEndPoint : MonoBehaviour {

    public GameObject AnimalEndPoint;
    public GameObject HumanEndPoint;

    void Awake()
    {
        AnimalEndPoint.SetActive(false);
        HumanEndPoint.SetActive(false);
    }

	void Start () {

        // A missing key reads as 0, so the human end point is the default.
        if (PlayerPrefs.GetInt("Animals") == 1)
        {
            AnimalEndPoint.SetActive(true);
        }

        else
        {
            HumanEndPoint.SetActive(true);
           
        }



		
	}// end start
	
	void Update () {
		
	}// end update
}
