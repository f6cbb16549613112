/*
 * Shows the animal group when the saved "Animals" flag is 1 and the passenger group otherwise.
 */
using UnityEngine;

public class AnimalsOrPassenger : MonoBehaviour {

    public GameObject Animals;
    public GameObject Passengers;

    void Awake()
    {
        Animals.gameObject.SetActive(false);
        Passengers.gameObject.SetActive(false);
    }
	void Start () {

       
	    
        // Any value other than exactly 1, including an unsaved key that reads 0, shows the
        // passengers.
        if (PlayerPrefs.GetInt("Animals") == 1)
        {
            Animals.gameObject.SetActive(true);

        }

        else
        {
            Passengers.gameObject.SetActive(true);
           
        }
	    


		
	}// end start
	
	void Update () {
		
	}// end update
}
