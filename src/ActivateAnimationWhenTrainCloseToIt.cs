/*
 * Keeps this object's Animator off until the currently active train comes within 80 units, then
 * starts the animation once and destroys the object ten seconds later. Awake picks which train to
 * measure against from saved per-train flags, and Update checks the distance each frame until it
 * triggers.
 */
using UnityEngine;

public class ActivateAnimationWhenTrainCloseToIt : MonoBehaviour {

    GameObject TrainPosition;
    public GameObject[] Trains;

    public bool IdleAnimation = true;
    public bool OnlyOnce = true;


	void Awake()
    {
        // The Animator stays off so nothing plays before the train is close.
        GetComponent<Animator>().enabled = false;

        // A missing PlayerPrefs key reads as 0, so with no train flag saved the first train is
        // used.
        if ( PlayerPrefs.GetInt("Train1_Active_Level") == 0 &&
            PlayerPrefs.GetInt("Train2_Active_Level") == 0 &&
            PlayerPrefs.GetInt("Train3_Active_Level") == 0 &&
            PlayerPrefs.GetInt("Train4_Active_Level") == 0 
            )
        {

            TrainPosition = Trains[0];

        }

        else
        {

            // These checks all run and later ones overwrite earlier ones, so if several flags are
            // 1 the highest-numbered train wins; for example, Train2 and Train4 both set gives
            // Trains[3].
            if (PlayerPrefs.GetInt("Train1_Active_Level") == 1)
            {
                TrainPosition = Trains[0];
            }


            if (PlayerPrefs.GetInt("Train2_Active_Level") == 1)
            {
                TrainPosition = Trains[1];
            }

            if (PlayerPrefs.GetInt("Train3_Active_Level") == 1)
            {
                TrainPosition = Trains[2];
            }


            if (PlayerPrefs.GetInt("Train4_Active_Level") == 1)
            {
                TrainPosition = Trains[3];
            }

        }

    }
	
	void Update () {

        if (OnlyOnce == true)
        {
            float dist = Vector3.Distance(transform.position, TrainPosition.transform.position);

            if ( dist < 80 )
            {
                GetComponent<Animator>().enabled = true;
                IdleAnimation = false;


                // The 10 second delay lets the animation play before removal, and clearing
                // OnlyOnce stops further distance checks and repeated Destroy calls.
                Destroy(gameObject, 10);

                OnlyOnce = false;
            }
        }
        
	}// end update
}
