/*
 * Chooses the train's sound from the shared speed in AnimalsOutSideScript.Speed. Between 1 and 10
 * it loops TrainSounds[0], and between 10 and 20 it loops TrainSounds[1], with pitch rising in
 * steps as speed goes up. Outside those bands it plays TrainSounds[2] once, both at Start and each
 * time speed leaves a running band. The name of the last started clip is cached so a loop restarts
 * only when the band changes, and TrainSounds needs at least three entries.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

    public AudioClip[] TrainSounds;

    private string Name_Of_Running_Clip;
    /// <summary>
    /// This is set while speed is in a running band. The idle branch uses it to play TrainSounds[2]
    /// once per drop and then clears it.
    /// </summary>
    public bool OnlyOnceHorn_WhenTrainSpeedBecome = false;

    void Start()
    {

        GetComponent<AudioSource>().clip = TrainSounds[2];
        Name_Of_Running_Clip =   GetComponent<AudioSource>().clip.name;
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Play();
    }//end start function

    void Update()
    {
        
     // Exactly 1.0 and below, including a stopped train at 0, fall through to the final else, and
     // so do speeds above 20.
     if ( AnimalsOutSideScript.Speed  > 1.0f   &&  AnimalsOutSideScript.Speed  <= 10.0f )  
     {
                    OnlyOnceHorn_WhenTrainSpeedBecome = true;
                    GetComponent<AudioSource>().volume = 1.0f;
                   
                    // The bands include their upper ends, so speed 3.0 gives pitch 0.7 and 3.5
                    // gives 0.8.
                    if (  AnimalsOutSideScript.Speed > 1.0f &&  AnimalsOutSideScript.Speed  <= 3.0f)  
                    {
                        GetComponent<AudioSource>().pitch = 0.7f;
                    }

                    else if (  AnimalsOutSideScript.Speed > 3.0f &&  AnimalsOutSideScript.Speed  <= 5.0f)  
                    {
                        GetComponent<AudioSource>().pitch = 0.8f;
                    }

                   else if (  AnimalsOutSideScript.Speed > 5.0f &&  AnimalsOutSideScript.Speed  <= 7.0f)  
                   {
                       GetComponent<AudioSource>().pitch = 0.9f;
                   }

                   else if (  AnimalsOutSideScript.Speed > 7.0f &&  AnimalsOutSideScript.Speed  <= 10.0f)  
            
                   {
                        GetComponent<AudioSource>().pitch = 1.0f;
                   }


                    GetComponent<AudioSource>().clip = TrainSounds[0];
                    GetComponent<AudioSource>().loop = true;
                    // The loop restarts only when its name differs from the last started clip. For
                    // example, going from speed 5 to 12 switches clips and restarts, while staying
                    // at 5 keeps the current playback.
                    if (GetComponent<AudioSource>().clip.name != Name_Of_Running_Clip)
                    {
                        GetComponent<AudioSource>().Play();
                    } 
                    Name_Of_Running_Clip = GetComponent<AudioSource>().clip.name;
    }



     else if ( AnimalsOutSideScript.Speed  > 10.0f   &&  AnimalsOutSideScript.Speed  <= 20.0f )  
     {      
         OnlyOnceHorn_WhenTrainSpeedBecome = true;
                GetComponent<AudioSource>().volume = 1.0f;

                    // Speeds between 12 and 13, and from 14 up to 15, match no branch, so pitch
                    // keeps its previous value; for example, 12.5 reached from 11 stays at 0.8.
                    if (AnimalsOutSideScript.Speed  > 10.0f   &&  AnimalsOutSideScript.Speed  <= 12.0f)  
                    {
                        GetComponent<AudioSource>().pitch = 0.8f;
                    }

                   else if (AnimalsOutSideScript.Speed  > 13.0f   &&  AnimalsOutSideScript.Speed  <= 14.0f)  
                   {
                       GetComponent<AudioSource>().pitch = 0.85f;
                   }

                   else if (AnimalsOutSideScript.Speed  >= 15.0f )    
                   {
                       GetComponent<AudioSource>().pitch = 0.9f;
                   }

                    GetComponent<AudioSource>().clip = TrainSounds[1];
                    GetComponent<AudioSource>().loop = true;
                    if (GetComponent<AudioSource>().clip.name != Name_Of_Running_Clip)
                    {
                        GetComponent<AudioSource>().Play();
                    } 
                    Name_Of_Running_Clip = GetComponent<AudioSource>().clip.name;
                    
     }

        else
                {
                    // Without this flag the one-shot clip would restart every frame while speed
                    // stays at or below 1, or above 20.
                    if (OnlyOnceHorn_WhenTrainSpeedBecome == true)
                    {
                        GetComponent<AudioSource>().clip = TrainSounds[2];
                        // Caching this name makes the next running band see a different clip and
                        // start its loop.
                        Name_Of_Running_Clip =   GetComponent<AudioSource>().clip.name;
                        GetComponent<AudioSource>().loop = false;
                        GetComponent<AudioSource>().Play();
                        OnlyOnceHorn_WhenTrainSpeedBecome = false;
                    }
                }

      


    }// en update

    






}//end class
