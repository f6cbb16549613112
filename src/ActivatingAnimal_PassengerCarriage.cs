/*
 * Shows the animal carriage when the saved "Animals" flag is 1 and the passenger carriage
 * otherwise.
 */
using UnityEngine;

public class ActivatingAnimal_PassengerCarriage : MonoBehaviour {

    public  GameObject AnimalCarriage;
    public  GameObject PassengerCarriage;

   void Awake()
    {
        // Both start hidden in Awake, so Start only has to enable one and exactly one ends up
        // active.
        AnimalCarriage .SetActive(false);
        PassengerCarriage.SetActive(false);
    }
	void Start () {

        if (PlayerPrefs.GetInt("Animals") == 1)
        {
            AnimalCarriage.gameObject.SetActive(true);

        }

        else
        {
            PassengerCarriage.gameObject.SetActive(true);
        }


        
		
	}// end start
	
	void Update () {
		
	}// end update
}
