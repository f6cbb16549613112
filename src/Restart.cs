/*
 * Reloads the level whose name was saved under "RestartLevelName" while the GUITexture is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour {


	void Start () {

	}// end start
	
	void Update () {

        if ( Input.GetMouseButton (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) )
         {
            Application.LoadLevel(  PlayerPrefs.GetString("RestartLevelName")  );
         }
	}


}
