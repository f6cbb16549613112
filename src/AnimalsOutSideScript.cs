using UnityEngine;

public class AnimalsOutSideScript : MonoBehaviour {

    public MonoBehaviour Move;
    /// <summary>
    /// Static flags survive scene loads, so a restarted level sees the previous value unless it is
    /// reset.
    /// </summary>
    public static bool AnimalsGoOutSide = false;// to set back to false for next iteration to restart again with false value
    public static float Speed;

    void Awake()
    {
        Move.enabled = false;
    }

	void Start () {

        Move.enabled = false;

	}// end start

    void Update()
    {
        // Move is enabled once animals are released and the train has slowed to at most 1. Sound
        // reads this same Speed.
        if (AnimalsGoOutSide == true && Speed<=1.0f && Move != null)   
        {
            Move.enabled = true;
        }
    }


    void Func()
    {
        Move.enabled = true;
    }
}
