using UnityEngine;

public class AdjustSpeedOfTrain : MonoBehaviour {

   
    /// <summary>
    /// Static, so the value would outlive a scene load. Awake resets it to zero each level.
    /// </summary>
    public static float currentSpeed;

    public static float CheckingSpeed;

	// Use this for initialization
	void Awake () {

        // Records the current scene so the Restart button can reload it.
        PlayerPrefs.SetString("RestartLevelName", Application.loadedLevelName );  // restart buttion needed it

        currentSpeed = 0.0F;
        
    }// end awake
	
	void Start () {
	
    }// en start

    void Update()
    {
        // Moves the trains forward by currentSpeed units a second and publishes the speed and the
        // position to the scripts that read them.
        transform.position += transform.forward * currentSpeed * Time.deltaTime;
        CheckingSpeed = currentSpeed;
        AnimalsOutSideScript.Speed = currentSpeed;
        Patrolling.PositionOfTrain = transform.position;
    }// en update

    public void AdjustSpeed(float newSpeed)
    {
        currentSpeed = newSpeed;
    }
}
