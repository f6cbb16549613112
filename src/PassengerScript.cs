/*
 * Tracks passengers or animals boarding and leaving a train's two carriages, and shows the running
 * total on a GUIText found by tag. Each carriage instance branches on its own object name, and the
 * two carriages share static counters that entries, exits and spawns all update. When the train
 * stops at a flagged stop, Update starts timed spawning of random passenger prefabs at the door,
 * drawing from one shared spawn count. A "Passenger" object entering a carriage trigger is
 * counted, may activate a matching animal model under Animals, and is then destroyed. An
 * outside-tagged object leaving a trigger decrements a counter and may hide the label.
 */
using UnityEngine;

public class PassengerScript : MonoBehaviour {

	/// <summary>
	/// Static, so both carriage instances share these counters. Each instance's Awake resets them
	/// to zero, and the label shows their sum.
	/// </summary>
	public static int CountingPassenger;
	public static int CountingPassenger2;
	int TotalPassengerOnBothCarriage_For_GUItext;

	public Transform[] PassengerGameObjects;
	public GameObject Animals;

	public GameObject DoorPosition;

	/// <summary>
	/// Static and set only when the class loads. Awake does not reset them, so once Update clears
	/// one it stays cleared for every later instance in the same run.
	/// </summary>
	public static bool OnlyOnce = true;
	public static bool OnlyOnce2 = true;

	GameObject PassengerText;

	public GameObject Passenger_Outside_WayPoints;
	int counter;

	/// <summary>
	/// Static spawn count shared by both carriages and not reset here. Each spawn method compares
	/// it with its own TotalNumberOfInstantiate.
	/// </summary>
	public static int CounterForInstantiate;
	int TotalNumberOfInstantiate;

	/// <summary>
	/// Start index for the inactive-child search in OnTriggerEnter. It advances after every
	/// activation whatever the species: after a hippo activates child 0, a zebra's search starts at
	/// child 1 of the Zebra group.
	/// </summary>
	int StartingPoinstForAnimalLoop;

	void Awake() {
		CountingPassenger = 0;
		CountingPassenger2 = 0;
		TotalPassengerOnBothCarriage_For_GUItext = 0;
	}

	void Start() {
		// An object tagged PassengerText with a GUIText must be in the scene, because Start and
		// OnTriggerEnter use it without a null check.
		PassengerText = GameObject.FindGameObjectWithTag("PassengerText");
		
		// Replaces the inspector value with a child named TrainOutsidePoint when there is one. If
		// there is none, the inspector value must be set, or the loop below dereferences null.
		foreach(Transform t in transform) {
			if(t.gameObject.name == "TrainOutsidePoint") {
				Passenger_Outside_WayPoints = t.gameObject;
			}
		}
		foreach(Transform t in Passenger_Outside_WayPoints.transform) {
			if(t != null) {
				counter++;
			}
		}

		// The "Animals" key is 1 after the animal choice on the selection screen and 0 after the
		// passenger choice. An unset key reads as 0, so it also gives the passenger label.
		if(PlayerPrefs.GetInt("Animals") != 1) {
			PassengerText.GetComponent<GUIText>().text = "Number Of Passenger: " +  TotalPassengerOnBothCarriage_For_GUItext; 
		}
		else {
			PassengerText.GetComponent<GUIText>().text = "Number Of Animals: " +  TotalPassengerOnBothCarriage_For_GUItext; 
		}
	}
	
	void Update () {
		if(DropThePassengerAtNextStop.Not_Drop_Passenger_At_The_First_Stop == true) {
			if(gameObject.name == "Train06_CarriageB") {
				// Starts spawning once the train speed reaches zero; the one-shot flag keeps later
				// frames from stacking more InvokeRepeating timers, which stop once the shared
				// count reaches the total.
				if(AdjustSpeedOfTrain.currentSpeed <= 0.0f && OnlyOnce2 == true) {
					InvokeRepeating("InstantiagePlayer_Train06_CarriageB", 1f, 1.5f);
					Invoke("TotalNumberOfInstantiateMethod", 1f);
					OnlyOnce2 = false;
				}
			}	
			if (gameObject.name == "Train06_CarriageA") {
				// Carriage A spawns every second, while carriage B spawns every 1.5 seconds; both
				// start after one second.
				if(AdjustSpeedOfTrain.currentSpeed <= 0.0f && OnlyOnce == true) {
					InvokeRepeating("InstantiagePlayer_Train06_CarriageA", 1f, 1f);
					Invoke("TotalNumberOfInstantiateMethod", 1f);
					OnlyOnce = false;
				}
			}	
		}
	}

	void TotalNumberOfInstantiateMethod() {
		// The cap of 15 belongs to this instance but is checked against the shared
		// CounterForInstantiate. Each carriage cancels its own timer on its first tick that finds
		// the shared count at or above 15.
		TotalNumberOfInstantiate = 15;
	}

	void OnTriggerEnter(Collider col) {
		if(gameObject.name == "Train06_CarriageB") {
			if(col.gameObject.tag == "Passenger") {
				
				// Only carriage B checks the mode here; carriage A's branch below matches animal
				// names in either mode.
				if(PlayerPrefs.GetInt("Animals") == 1) {
					// Collider names are upper case while group names under Animals are
					// capitalised, so ZEBRA maps to Zebra and STANDARD_WOLF to Wolf. The first
					// inactive child from StartingPoinstForAnimalLoop onward is activated. If no
					// such child is inactive, nothing is activated, but the object is still
					// counted below.
					if(col.gameObject.name == "Hippo") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Hippo") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									print(t.GetChild(i).gameObject.name);
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										// Renames the object rather than retagging it, so its name
										// no longer matches any animal branch.
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "ZEBRA") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Zebra") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "BOAR") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Boar") {
								print("BOAE");
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "STAG") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Stag") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "ELEPHANT") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Elephant") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "LION") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Lion") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "BEAR") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Bear") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
					else if(col.gameObject.name == "STANDARD_WOLF") {
						foreach (Transform t in Animals.transform) {
							if(t.gameObject.name == "Wolf") {
								for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
									if(t.GetChild(i).gameObject.activeInHierarchy == false) {
										StartingPoinstForAnimalLoop++;
										t.GetChild(i).gameObject.SetActive(true);
										col.gameObject.name = "Untagged";
										break;
									}
								}
							}
						}
					}
				}

				// An entry into either carriage increments CountingPassenger. CountingPassenger2
				// changes only on carriage A's exits, and the label uses the sum of the two.
				CountingPassenger++;
				// Destroy takes effect at the end of the frame. Clearing the tag first stops the
				// other carriage's trigger from counting the same object again in that frame.
				col.gameObject.tag = "Untagged";
				
				TotalPassengerOnBothCarriage_For_GUItext = CountingPassenger + CountingPassenger2; 
				if(PlayerPrefs.GetInt("Animals") != 1) {
					PassengerText.GetComponent<GUIText>().text = "Number Of Passenger: " +  TotalPassengerOnBothCarriage_For_GUItext; 
				}
				else {
					PassengerText.GetComponent<GUIText>().text = "Number Of Animals: " +  TotalPassengerOnBothCarriage_For_GUItext; 
				}
				Destroy(col.gameObject);
			}
		}
		else if(gameObject.name == "Train06_CarriageA") {
			// Mirrors carriage B's branch, except that the animal-mode check is skipped.
			if(col.gameObject.tag == "Passenger") {
				if(col.gameObject.name == "Hippo") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Hippo") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "ZEBRA") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Zebra") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "BOAR") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Boar") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "STAG") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Stag") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "ELEPHANT") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Elephant") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "LION") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Lion") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "BEAR") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Bear") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}
				else if(col.gameObject.name == "STANDARD_WOLF") {
					foreach (Transform t in Animals.transform) {
						if(t.gameObject.name == "Wolf") {
							for(int i = StartingPoinstForAnimalLoop; i < t.childCount; i++) {
								if(t.GetChild(i).gameObject.activeInHierarchy == false) {
									StartingPoinstForAnimalLoop++;
									t.GetChild(i).gameObject.SetActive(true);
									col.gameObject.name = "Untagged";
									break;
								}
							}
						}
					}
				}

				CountingPassenger++;
				col.gameObject.tag = "Untagged";
				
				TotalPassengerOnBothCarriage_For_GUItext = CountingPassenger + CountingPassenger2; 
				if(PlayerPrefs.GetInt("Animals") != 1) {
					PassengerText.GetComponent<GUIText>().text = "Number Of Passenger: " +  TotalPassengerOnBothCarriage_For_GUItext; 
				}
				else {
					PassengerText.GetComponent<GUIText>().text = "Number Of Animals: " +  TotalPassengerOnBothCarriage_For_GUItext; 
				}
				Destroy(col.gameObject);
			}
		}
	}

	void OnTriggerExit(Collider col) {
		if(gameObject.name == "Train06_CarriageB") {
			// An object tagged PassengerOutOfTrain decrements the counter once and is retagged.
			// Its later exits, such as leaving the other carriage's trigger, still refresh the
			// label without a second decrement.
			if(col.gameObject.tag == "PassengerOutOfTrain" || col.gameObject.tag == "PassengerOutOfTrain1_Bec_OF_Counter_Problem") {
				if(col.gameObject.tag == "PassengerOutOfTrain") {
					CountingPassenger--;
				
					col.gameObject.tag = "PassengerOutOfTrain1_Bec_OF_Counter_Problem";
				}
				
				TotalPassengerOnBothCarriage_For_GUItext = CountingPassenger + CountingPassenger2; 
				// The label here always reads "Number Of Passenger", even in animal mode. When the
				// sum is zero or below, the whole label object is deactivated instead.
				if(CountingPassenger + CountingPassenger2 > 0) {
					PassengerText.GetComponent<GUIText>().text = "Number Of Passenger: " +  TotalPassengerOnBothCarriage_For_GUItext; 
				}
				else if(PassengerText != null) {
					PassengerText.gameObject.SetActive(false);
				} 
			}
			
		}
		else if(gameObject.name == "Train06_CarriageA") {
			if(col.gameObject.tag == "PassengerOutOfTrain" || col.gameObject.tag == "PassengerOutOfTrain1_Bec_OF_Counter_Problem") {
				if(col.gameObject.tag == "PassengerOutOfTrain") {
					// Carriage A lowers the second counter. After two entries CountingPassenger is
					// 2, and one exit from A makes the shown sum 2 + (-1) = 1.
					CountingPassenger2--;
					
					col.gameObject.tag = "PassengerOutOfTrain1_Bec_OF_Counter_Problem";
				}
				if(PassengerText != null) {
					TotalPassengerOnBothCarriage_For_GUItext = CountingPassenger + CountingPassenger2; 
				}
				if(CountingPassenger + CountingPassenger2 > 0) {
					PassengerText.GetComponent<GUIText>().text = "Number Of Passenger: " +  TotalPassengerOnBothCarriage_For_GUItext; 
				}
				else if(PassengerText != null) {
					PassengerText.gameObject.SetActive(false);
				}
				
			}
			
		}

		// Applies to either carriage: leaving a PassengerDroppingPoint recounts the outside
		// waypoint children into counter.
		if(col.gameObject.tag == "PassengerDroppingPoint") {
			counter = 0;
			foreach(Transform t in Passenger_Outside_WayPoints.transform) {
				if(t != null) {
					counter++;
				}
			}
		}
	}

	void InstantiagePlayer_Train06_CarriageA() {
		// Both carriages share the count; the total is set along with the first spawn.
		if(TotalNumberOfInstantiate > 0 && CounterForInstantiate >= TotalNumberOfInstantiate) {
			CancelInvoke("InstantiagePlayer_Train06_CarriageA");
			return;
		}
		CounterForInstantiate++;
		// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
		// Length-1; the array must not be empty.
		int randomIndex = Random.Range(0, PassengerGameObjects.Length);
		// Each spawn appears at the door position with no rotation and no parent.
		Instantiate(PassengerGameObjects[randomIndex], DoorPosition.transform.position, Quaternion.identity);
	}
	
	void InstantiagePlayer_Train06_CarriageB() {
		if(TotalNumberOfInstantiate > 0 && CounterForInstantiate >= TotalNumberOfInstantiate) {
			CancelInvoke("InstantiagePlayer_Train06_CarriageB");
			return;
		}
		CounterForInstantiate++;
		int randomIndex = Random.Range(0, PassengerGameObjects.Length);
		Instantiate(PassengerGameObjects[randomIndex], DoorPosition.transform.position, Quaternion.identity);
	}
}
