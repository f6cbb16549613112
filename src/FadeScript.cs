using UnityEngine;

public class FadeScript : MonoBehaviour
{
	public Texture2D fadeTexture;
	private float alpha;
	private float fadeSpeed = 0.2f;
	private int drawDepth = -1000;
	private int fadeDir = -1; // -1 fade in, 1 fade out


	void OnGUI()   
	{     
		// Once alpha reaches 0.7 the level ends: EndPoint loads LevelComplete, and any other
		// object loads GameOver.
		if(alpha >= .7)
		{
			if(gameObject.name == "EndPoint")
			{
				Application.LoadLevel("LevelComplete");
			}
			else
			{
				Application.LoadLevel("GameOver");
			}



			 
			// Deactivating stops further OnGUI calls, so the load is not requested again on later
			// frames.
			gameObject.SetActive(false) ;
		}

		// fadeDir -1 makes alpha rise. At 0.2 per second, 0.7 is reached after about 3.5 seconds.
		alpha -= fadeDir * fadeSpeed * Time.deltaTime;//DeltaTime is the time elapsed bewwtn the last frame and current frame

		alpha= Mathf.Clamp01 (alpha);      // 0-1 bech ma  rakhe gha value coz ik direction  mai sirf incress karni hogi iski value

		Color temp = GUI.color;                            // Get color of GUI
		temp.a = alpha;                                     // Set temp to a = alpha
		GUI.color = temp;


		GUI.depth = drawDepth;  //put texture in background
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);  //draw texture
	}




}
