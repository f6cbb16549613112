/*
 * Handles taps on GUITexture buttons, and the public bool flags choose which button roles each
 * instance plays. Update tests every chosen role against the mouse state and a HitTest at the
 * pointer. The roles load scenes, open store pages, quit, show ads, flip static settings or pause
 * the game. Static fields carry settings between scenes and link the pause button to the resume
 * button. The pause button records itself and its starting texture in Awake, so a resume press can
 * restore that texture and clear its paused flag.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour
{

	public GameObject ForTesting;
	/// <summary>
	/// Several flags may be set on one instance; Update checks each one separately, not as
	/// alternatives.
	/// </summary>
	public bool PlayButton, RetryButton, CloseButton, PauseUnpauseButton, MusicOnOffButton, MenuMusicOnOffButton, SoundOnOfButton, BackToMenuButton,  MenuSettingButton, AutoTargetButton, NextLevelButton, ResumeButton, PauseBackToMenu, RateUsButton, RestartButton,MoreGamesButton, GameLinkButton, SteeringAndButtonButton,GoatGame_AD,DogGame_AD;

	public Texture ClickTexture;
	/// <summary>
	/// Captured in Awake. The toggle buttons compare the current texture with it to read their own
	/// on/off state, so ClickTexture must be a different texture.
	/// </summary>
	private Texture DefaultTexture;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Awake reads it to start or stop the
	/// "Music" object's AudioSource.
	/// </summary>
	public static bool Music1 = true;
	public static bool Sound = true;

	/// <summary>
	/// Only read in this file, by Start, to pick the auto-target button's texture.
	/// </summary>
	public static bool AutoFireFunctionality = true;
	public static bool showAd = true;

	public static bool OnlyOnce = true;
	/// <summary>
	/// Per instance. The resume branch also writes it on the pause button through the static
	/// reference.
	/// </summary>
	private bool paused;
	private bool Music;
   	private GameObject MusicObj;
	/// <summary>
	/// Set in Awake by the instance that has PauseUnpauseButton and a PauseMenu. The resume branch
	/// dereferences it, so that instance must have woken before resume is pressed.
	/// </summary>
	public static GameObject PauseChangeTextureResumeButtonPressed;
	public GameObject PauseMenu;
	public GameObject ControlForPause;
	public GameObject FireButtonForPause;
	public GameObject AutoTargetForPause;
	public GameObject SmokeForPause;
	public GameObject FlareForePause;
	public GameObject HealthBarForPause;
	public GameObject ScoreForPause;
	public GameObject Timer;
	/// <summary>
	/// The pause button's texture before any tap; the resume branch puts it back.
	/// </summary>
	public  static Texture PauseTexture;
	
	public  GameObject Loading;

	void Awake ()
	{
		if (ForTesting != null) {
			ForTesting.gameObject.SetActive (false);
		}

		if (Loading != null) {
			Loading.SetActive (false);
		}
		

			MusicObj = GameObject.Find ("Music");
			// Needs a GUITexture on the same object, since .texture is read straight from the
			// GetComponent result.
			DefaultTexture = gameObject.GetComponent<GUITexture> ().texture;

			if (MusicObj != null) {
				if (Music1) {
					MusicObj.GetComponent<AudioSource> ().Play ();
				} else {
					// With music off, the menu music toggle shows its off texture as soon as it
					// wakes.
					if (MenuMusicOnOffButton)
						gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
					MusicObj.GetComponent<AudioSource> ().Stop ();
				}
			}
		

		// The pause menu starts hidden, and registering this instance lets the resume button reach
		// it later.
		if (PauseUnpauseButton && PauseMenu != null) {
			PauseMenu.gameObject.SetActive (false);
			PauseChangeTextureResumeButtonPressed = gameObject;
			PauseTexture = gameObject.GetComponent<GUITexture> ().texture;
		}


	}

	// Use this for initialization
	void Start ()
	{
		// Each instance runs this in Start; the ad in the pause branch relies on Unity Ads being
		// initialized.
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.fetch();
		Heyzap.HZInterstitialAd.fetch();

		// Uses the static values so the toggles show the right state after a scene change.
		if (MenuMusicOnOffButton) {
			if (Music1)
				gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;
			else
				gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
		}

		if (SoundOnOfButton) {
			if (Sound)
				gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;
			else
				gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
		}

		// Inverted relative to music and sound: here ClickTexture means auto fire is on.
		if (AutoTargetButton) {
			if (!AutoFireFunctionality)
				gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;
			else
				gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
		}
	}

	// Update is called once per frame
	void Update ()
	{


		// GetMouseButton is true every frame while held, so these handlers can fire repeatedly
		// until the scene changes; the toggle and links below act once, on release.
		if (RetryButton)
			if (Input.GetMouseButton (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
			if (Loading != null) {
					Loading.SetActive (true);
				}
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				// Reloads the scene whose name is stored under the RestartLevelName preference.
				Application.LoadLevel (PlayerPrefs.GetString ("RestartLevelName"));
			}

			if (SteeringAndButtonButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
					// Only swaps the texture; no flag or preference is written here.
					if (gameObject.GetComponent<GUITexture> ().texture == DefaultTexture)
						gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
					else
						gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;
				}

		if (GameLinkButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				// The object's name picks which of two store pages opens.
				if (gameObject.name == "Tank Assassin") {
					Application.OpenURL ("https://store.example/apps/details?id=com.example.tank.assassin");
				} else {
					Application.OpenURL ("https://store.example/apps/details?id=com.example.tank.game");
				}
			}


		if (RestartButton)
			if (Input.GetMouseButton (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
			if (Loading != null) {
					Loading.SetActive (true);
				}
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				paused = togglePause ();
				// Forced to 1 after the toggle, so the reloaded scene is never frozen. From paused
				// (0) the toggle sets 1; from running (1) it sets 0, and this line restores 1.
				Time.timeScale = 1;
				if (MusicObj != null) {
					GetComponent<AudioSource> ().Play ();
				}
				
				Application.LoadLevel (PlayerPrefs.GetString ("RestartLevelName"));
			}



		if (PlayButton) {
			if (Input.GetMouseButton (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				// Menu becomes 1 when leaving for selection; Close and BackToMenu set it to 0.
				PlayerPrefs.SetInt("Menu",1);
				print("PlayerPrefsValue: "+PlayerPrefs.GetInt("Menu"));
				if (Loading != null) {
					Loading.SetActive (true);
				}
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				PlayerPrefs.SetInt ("Menu", 1);
				Application.LoadLevel ("SelectCircus_Passenger_Transport");
			}
		}

		if (CloseButton) {
			if (Input.GetMouseButton (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				  PlayerPrefs.SetInt ("Menu", 0);
				Application.Quit ();

			}
		}

		if (RateUsButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				Application.OpenURL ("https://store.example/apps/details?id=com.example.circus.transport");
		}

			if (GoatGame_AD)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
					ChaneOpacity (gameObject.GetComponent<GUITexture> ());
					Application.OpenURL ("https://store.example/apps/details?id=com.example.goat.rampage");
				}
			if (DogGame_AD)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
					ChaneOpacity (gameObject.GetComponent<GUITexture> ());
					Application.OpenURL ("https://store.example/apps/details?id=com.example.police.dog");
				}

		// GetMouseButtonDown fires on one frame only, so one press resumes once.
		if (ResumeButton)
			if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {



				if (paused == false) {

					// Both branches give the pause button its unpaused texture and reshow the HUD;
					// this one also clears the pause button's own flag, so its next tap pauses
					// again.
					PauseChangeTextureResumeButtonPressed.GetComponent<GUITexture> ().texture = PauseTexture;
					PauseChangeTextureResumeButtonPressed.GetComponent<MenuButtons> ().paused = false;


					PauseMenu.SetActive (false);
					if (ControlForPause != null) {
						ControlForPause.gameObject.SetActive (true);
					}
					if (FireButtonForPause != null) {
						FireButtonForPause.gameObject.SetActive (true);
					}
					if (AutoTargetForPause != null) {
						AutoTargetForPause.gameObject.SetActive (true);
					}
					if (SmokeForPause != null) {
						// Smoke is shown again through SetActive and flare through its GUITexture,
						// as the pause branch hid them.
						SmokeForPause.gameObject.SetActive (true);
					}
					if (FlareForePause != null) {
						FlareForePause.gameObject.GetComponent<GUITexture> ().enabled = true;
					}
					if (HealthBarForPause != null) {
						HealthBarForPause.gameObject.SetActive (true);
					}
					if (ScoreForPause != null) {
						ScoreForPause.gameObject.SetActive (true);
					}
					if (Timer != null) {
						Timer.gameObject.SetActive (true);
					}


					// After a pause timeScale is 0, so togglePause sets it to 1, plays the audio
					// and returns false.
					paused = togglePause ();
				} else {

					PauseChangeTextureResumeButtonPressed.GetComponent<GUITexture> ().texture = PauseTexture;
				
					// This branch also resets this resume button's own texture.
					gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;

					if (ControlForPause != null) {
						ControlForPause.gameObject.SetActive (true);
					}
					if (FireButtonForPause != null) {
						FireButtonForPause.gameObject.SetActive (true);
					}
					if (AutoTargetForPause != null) {
						AutoTargetForPause.gameObject.SetActive (true);
					}
					if (SmokeForPause != null) {
						SmokeForPause.gameObject.SetActive (true);
					}
					if (FlareForePause != null) {
						FlareForePause.gameObject.GetComponent<GUITexture> ().enabled = true;
					}
					if (HealthBarForPause != null) {
						HealthBarForPause.gameObject.SetActive (true);
					}
					if (ScoreForPause != null) {
						ScoreForPause.gameObject.SetActive (true);
					}
					if (Timer != null) {
				       Timer.gameObject.SetActive (true);
					}



					
						paused = togglePause ();
						PauseMenu.SetActive (false);
					}
				
				

			}

		if (MenuMusicOnOffButton) {
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
			
					// The texture is the state. If the default texture is showing, a tap shows
					// ClickTexture and sets Music1 false. Music1 only starts or stops playback in
					// Awake, so the change applies when a scene next loads.
					if (gameObject.GetComponent<GUITexture> ().texture == DefaultTexture) {
						gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
						Music1 = false;
					} else {
						gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;
						Music1 = true;
					}
				}

		
		}

		// Only the texture and the static Sound flag change here.
		if (SoundOnOfButton) {
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
					if (gameObject.GetComponent<GUITexture> ().texture == DefaultTexture) {
						gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
						Sound = false;
					} else {
						gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;
						Sound = true;

					
					}
				}

		}

		if (BackToMenuButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) 
		{
			if (Loading != null) {
					Loading.SetActive (true);
				}
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
        		PlayerPrefs.SetInt("Menu",0);
			// Both back-to-menu roles go through the scene named "Loading", not straight to the
			// menu.
			Application.LoadLevel ("Loading");
			}

		if (PauseBackToMenu)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				// When paused (timeScale 0), this sets timeScale back to 1 before the scene loads.
				paused=togglePause();
				Application.LoadLevel ("Loading");
			}


		if (MenuSettingButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());
				Application.LoadLevel ("MenuSetting");

			}
		
		if (MoreGamesButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());

				Application.OpenURL ("https://store.example/apps/developer?id=Example+Studio");
				
			}
		

		// One toggle per press, because GetMouseButtonDown is true for a single frame.
		if (PauseUnpauseButton)
			if (Input.GetMouseButtonDown (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
				// paused starts false, so the first tap pauses and sets it; the next tap, or the
				// resume button, clears it.
				if (paused == false) {
					
					print("PAuseSEESES");
									// An ad shows only if one is ready; otherwise the game pauses
									// without one.
									if (UnityEngine.Advertisements.Advertisement.IsReady()){
										UnityEngine.Advertisements.Advertisement.Show();
										}
					//Check Timescale
					if(Time.timeScale==1)
					Time.timeScale = 0;
					// timeScale drops to 0 only when it was exactly 1, but paused becomes true
					// either way.
					paused = true;


						gameObject.GetComponent<GUITexture> ().texture = ClickTexture;
						// The pause menu opens in every level; the HUD is hidden only outside the
						// Tutorial.
						PauseMenu.SetActive (true);
						//If Not in the Tutorial then deactive the Control and fire button another wise not
						if (Application.loadedLevelName != "Tutorial") {
							if (ControlForPause != null) {
								ControlForPause.gameObject.SetActive (false);
								}
							if (FireButtonForPause != null) {
							FireButtonForPause.gameObject.SetActive (false);
							}
							if (AutoTargetForPause != null) {
							AutoTargetForPause.gameObject.SetActive (false);
							}
							if (SmokeForPause != null) {
							SmokeForPause.gameObject.SetActive (false);
							}
							if (FlareForePause != null) {
							FlareForePause.gameObject.GetComponent<GUITexture> ().enabled = false;
							}
							if (HealthBarForPause != null) {
							HealthBarForPause.gameObject.SetActive (false);
							}
							if (ScoreForPause != null) {
							ScoreForPause.gameObject.SetActive (false);
							}
							if (Timer != null) {
							Timer.gameObject.SetActive (false);
							}
						}

					} else {
					
					
					//Check Timescale
					if(Time.timeScale==0)
					Time.timeScale = 1;

					print("NotPause");
					// The texture is reset in every level, the Tutorial included.
					gameObject.GetComponent<GUITexture> ().texture = DefaultTexture;

					//if Not in the tutorial level then active the Control and fire button

					if (Application.loadedLevelName !="Tutorial") {				
							if (ControlForPause != null) {
							ControlForPause.gameObject.SetActive (true);
							}
							if (FireButtonForPause != null) {
							FireButtonForPause.gameObject.SetActive (true);
							}
							if (AutoTargetForPause != null) {
							AutoTargetForPause.gameObject.SetActive (true);
							}
							if (SmokeForPause != null) {
							SmokeForPause.gameObject.SetActive (true);
							}
							if (FlareForePause != null) {
							FlareForePause.gameObject.GetComponent<GUITexture> ().enabled = true;
							}
							if (HealthBarForPause != null) {
							HealthBarForPause.gameObject.SetActive (true);
							}
							if (ScoreForPause != null) {
							ScoreForPause.gameObject.SetActive (true);
							}
							if (Timer != null) {
							Timer.gameObject.SetActive (true);
							}

						// Outside the Tutorial this button flips paused back and hides the menu;
						// inside the Tutorial neither happens.
						paused = false;
						PauseMenu.SetActive (false);


					}
					
					
					}
				
			}
		

		

		if (NextLevelButton)
			if (Input.GetMouseButtonUp (0) && GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
			if (Loading != null) {
					Loading.SetActive (true);
				}
				ChaneOpacity (gameObject.GetComponent<GUITexture> ());

				Application.LoadLevel ("SelectLevel");
				// Unlocks the track after the one just played. For example, RestartLevelName
				// "Track02" sets EnableTrack3 to 1. Any other name unlocks nothing.
				if (PlayerPrefs.GetString ("RestartLevelName") == "Track01") {
					PlayerPrefs.SetInt ("EnableTrack2", 1);
				} else if (PlayerPrefs.GetString ("RestartLevelName") == "Track02") {
					PlayerPrefs.SetInt ("EnableTrack3", 1);
				} else if (PlayerPrefs.GetString ("RestartLevelName") == "Track03") {
					PlayerPrefs.SetInt ("EnableTrack4", 1);
				}
			if (Loading != null) {
					Loading.SetActive (true);
				}
			}
	}// COOOde End


  //Toggle Pause Func
	bool togglePause ()	
	{
		// Decides from timeScale, not the paused field. Any positive value, such as 0.5, counts as
		// running and pauses. Returns the new paused state.
		if (Time.timeScale > 0) {
			print ("Pause");
			Time.timeScale = 0;
			if (MusicObj != null) {
				// Uses the AudioSource on this button's object. It is touched only when a "Music"
				// object was found in Awake.
				GetComponent<AudioSource> ().Stop ();
			}
			return true;

		} else {
			print ("UnPause");
			Time.timeScale = 1;
			if (MusicObj != null) {
				GetComponent<AudioSource> ().Play ();
			}
			return false;

		}

	}
	
	//Chane The Opacity
	void ChaneOpacity (GUITexture Obj)
	{
		// Sets alpha to 0.2 on this object's GUITexture. Nothing in this file sets it back, and in
		// most handlers a scene load or quit follows.
		Color tempColor = GetComponent<GUITexture> ().color;
		tempColor.a = 0.2f;
		GetComponent<GUITexture> ().color = tempColor;
	}


}//CLass End
