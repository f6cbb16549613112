using UnityEngine;

public class SelectLevelButton : MonoBehaviour {

	public int TrackNumber;

	void Update () {
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			// Track 1 is always open. The others need the unlock key of the chosen mode, as
			// DropThePassengerAtNextStop writes it: EnableTrackN for animals, PEnableTrackN for
			// passengers.
			string UnlockKey = (PlayerPrefs.GetInt("Animals") == 1 ? "EnableTrack" : "PEnableTrack") + TrackNumber;
			if(TrackNumber == 1 || PlayerPrefs.GetInt(UnlockKey) == 1) {
				Application.LoadLevel("Track0" + TrackNumber);
			}
		}
	}
}
