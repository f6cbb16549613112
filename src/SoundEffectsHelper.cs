using UnityEngine;

/// <summary>
/// Awake overwrites Instance, so with several copies the last one to wake is used.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour
{
	/// Singleton
	// it is used to access the functions which are inside this class


	public static SoundEffectsHelper Instance;

    public GameObject TrainPlayer;




	public AudioClip BellSound;
	public AudioClip HornSound;
	public AudioClip TrainHitSound;
    public AudioClip CarHitSound;
    public AudioClip AnimalHitSound;





    /// <summary>
    /// Static and shared. Each effect sets it to 1 just before playing.
    /// </summary>
    static float Volume;


	void Awake()     // Awake()function is being called as soon as we start our game
	{
		Instance = this;
	}





    public void BellSoundEffect()
    {
        Volume = 1.0f;
        MakeSound(BellSound);
    }

    public void HornSoundEffect()
    {
        Volume = 1.0f;
       MakeSound(HornSound);// this function is defined down right below
    }


	public void TrainHitSoundEffect()
	{
        Volume = 1.0f;
		MakeSound(TrainHitSound );

	}
    public void CarHitSoundEffect()
	{
        Volume = 1.0f;
		MakeSound(CarHitSound);
	}

    public void AnimalHitSoundEffect()
    {
        Volume = 1.0f;
        MakeSound(AnimalHitSound);
    }




	/// <summary>
	/// Plays only when MenuButtons.Music1 is true. The sound comes from the train's position, so
	/// TrainPlayer must be assigned.
	/// </summary>
	void MakeSound(AudioClip originalClip)
	{
            if (MenuButtons.Music1 == true)
            {
                AudioSource.PlayClipAtPoint(originalClip, TrainPlayer.transform.position, Volume);
            }
    }



}
