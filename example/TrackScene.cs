// Track01 to Track05: the player's train on a straight track along z, and the things along it.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Train parts sit on layer 8. The passengers' ray mask 1 &lt;&lt; 8 = 256 selects only that
	/// layer.
	/// </summary>
	const int TrainLayer = 8;

	static BoxCollider Box(GameObject go, float x, float y, float z)
	{
		return go.With<BoxCollider>(b => b.size = new Vector3(x, y, z));
	}

	static GameObject Point(string name, float x, float z, string tag = "Untagged")
	{
		GameObject go = Obj(name, null, x, 0, z, tag);
		// Every track point gets a box 6 wide, 6 high and 2 deep along z.
		Box(go, 6, 6, 2);
		return go;
	}

	// What a carriage carries, moved to the chosen train: the points outside its door, the door, and
	// the seated animal groups whose children show the animals on board.
	static GameObject[] Contents(Transform carriage, int number)
	{
		// All contents take the carriage's z: -12 for A, -24 for B.
		float z = carriage.position.z;
		// The tag carries the carriage number, giving "Carriage1OutSidePoints" or
		// "Carriage2OutSidePoints".
		GameObject outside = Obj("TrainOutsidePoint", carriage, 0, 0, z, "Carriage" + number + "OutSidePoints");
		Obj("OutsidePoint", outside.transform, 6, 0, z);
		GameObject door = Obj("Door", carriage, 0, 0, z);
		GameObject animals = Obj("Animals", carriage, 0, 0, z);
		foreach (string kind in new[] { "Hippo", "Zebra", "Lion" })
		{
			GameObject group = Obj(kind, animals.transform, 0, 0, z);
			// There are six seats per kind, so 18 per carriage, and each starts inactive.
			for (int i = 1; i <= 6; i++)
			{
				GameObject seat = Obj(kind + " seated " + i, group.transform, 0, 0, z);
				seat.With<Animation>(a => a.clip = "sit");
				seat.SetActive(false);
			}
		}
		// Order is fixed: [0] outside point, [1] door, [2] animals. Track reads [1] and [2] by
		// index.
		return new[] { outside, door, animals };
	}

	static void Waiting(string name, Transform group, float z, GameObject train)
	{
		// Figures wait at x 8. Their single waypoint is the boarding point at x 0 on the same z.
		GameObject figure = Obj(name, group, 8, 0, z, "Passenger");
		Box(figure, 1, 2, 1);
		figure.With<Rigidbody>();
		figure.With<Animation>();
		Patrolling walk = figure.With<Patrolling>(p => { p.waypoints = new[] { Obj(name + " boarding point", null, 0, 0, z).transform }; p.Speed = 4; });
		GameObject ray = Obj("Ray", figure.transform, 8, 0, z);
		// A -90 degree turn about y points the ray's forward along -x, from the platform toward
		// the track.
		ray.transform.rotation = Quaternion.Euler(0, -90, 0);
		ray.With<RayCasting_ForGoingInsideOfTrain>(r => r.layer = 1 << TrainLayer);
		ray.With<ForTesting>(f => f.FollowScriptJS = walk);
	}

	static void Track()
	{
		GameObject player = Obj("PlayerTrain");
		AdjustSpeedOfTrain speed = player.With<AdjustSpeedOfTrain>();
		GUIText xpText = Text("XPText");
		GameObject passengerPrefab = Obj("Passenger", null, 0, 0, 0, "PassengerOutOfTrain");
		var trains = new GameObject[4];
		GameObject[] contentsA = null, contentsB = null;
		for (int i = 0; i < 4; i++)
		{
			// Four trains share the PlayerTrain parent and move with it. Only the first starts
			// active.
			trains[i] = Obj("Train" + (i + 1), player.transform);
			// Every train's engine has the same name, the one Look reports a position for.
			GameObject engine = Obj("Train06_Engine (1)", trains[i].transform, 0, 0, 0, "Player");
			engine.With<GUITEXTEFFECT>(g => g.GuiTextGameObject = xpText.gameObject);
			// Carriages sit 12 and 24 units behind the engine at z 0.
			GameObject carriageA = Obj("Train06_CarriageA", trains[i].transform, 0, 0, -12, "Player");
			GameObject carriageB = Obj("Train06_CarriageB", trains[i].transform, 0, 0, -24, "Player");
			// Contents are built only on the first pass. The later trains' PassengerScripts reuse
			// those same arrays.
			if (i == 0)
			{
				contentsA = Contents(carriageA.transform, 1);
				contentsB = Contents(carriageB.transform, 2);
			}
			foreach (GameObject part in new[] { engine, carriageA, carriageB })
			{
				// Layer 8 puts the parts in the passengers' ray mask.
				part.layer = TrainLayer;
				Box(part, 3, 4, 10);
			}
			foreach (var (carriage, contents) in new[] { (carriageA, contentsA), (carriageB, contentsB) })
			{
				carriage.With<XP>();
				carriage.With<PassengerScript>(p => { p.Animals = contents[2]; p.DoorPosition = contents[1]; p.PassengerGameObjects = new[] { passengerPrefab.transform }; });
			}
			trains[i].SetActive(i == 0);
		}
		// Both carriages sit at z -36, behind carriage B.
		GameObject animalCarriage = Obj("AnimalCarriage", player.transform, 0, 0, -36), passengerCarriage = Obj("PassengerCarriage", player.transform, 0, 0, -36);

		GameObject exitPoint = Obj("PassengerExit", null, 20, 0, 300);
		passengerPrefab.With<Rigidbody>();
		passengerPrefab.With<Animation>();
		Box(passengerPrefab, 1, 2, 1);
		passengerPrefab.With<Patrolling2>(p => { p.waypoints = new[] { null, exitPoint.transform }; p.Speed = 4; });
		// Registered last, once the prefab carries its rigidbody, animation, box and patrol.
		Engine.Prefab(passengerPrefab);

		// Controls and views.
		GameObject slider = Obj("Slider");
		// The slider value goes straight to AdjustSpeed, so "slide 12" sets 12 units a second.
		slider.With<UnityEngine.UI.Slider>().onValueChanged.AddListener(speed.AdjustSpeed);
		slider.With<GivingMaxSpeedToSliderAcordingtoTrainSpeed>();
		GameObject handBrake = Button("HandBrake");
		handBrake.With<HandBrakeScript>();
		Transform target = player.transform;
		GameObject above = Obj("AboveView", null, 0, 5, -10), front = Obj("FronView"), side = Obj("SideView", null, 20, 2, 0);
		GameObject top = Obj("TopView"), passengerView = Obj("PassengerView", null, 4, 2, 0), destroyView = Obj("DestroyView", null, 15, 5, 0);
		above.With<SmoothFollow>(s => s.target = target);
		side.With<SmoothRotation>(s => { s.Target = target; s.RotationSpeed = 1; });
		passengerView.With<Animator>();
		passengerView.With<PassengerViewAnimation>();
		destroyView.With<CameraRotation>(c => c.target = player);
		GameObject cameraButton = Button("CameraButton");
		cameraButton.With<CameraViewHandlingButton>(c => { c.AboveView = above; c.FronView = front; c.SideView = side; c.TopView = top; c.PassengerView = passengerView; c.DestroyView = destroyView; });
		// Only AboveView stays active, matching Counter 0 in CameraViewHandlingButton.
		foreach (GameObject view in new[] { front, side, top, passengerView, destroyView }) view.SetActive(false);
		GameObject passengerButton = Button("PassengerButton");
		passengerButton.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		passengerButton.With<PassengerButton>();
		passengerButton.With<PassengerButtonScalling>();
		passengerButton.With<Enable_AND_Disable_Button>();
		passengerButton.With<PassengerButtonTexture>(t => { t.AnimalTexture = Tex("AnimalButton"); t.PassengerTexture = Tex("PassengerButton"); });
		Button("Panel").With<PanelTexture_AccordingToSelection>(t => { t.AnimalTexture = Tex("AnimalPanel"); t.PassengerTexture = Tex("PassengerPanel"); });
		GameObject joker = Obj("Joker");
		joker.With<JokerAnimation>(j => j.anim = joker.With<Animator>());
		Text("TextForNumberOfPassengerOnBoard", "", "PassengerText");
		GameObject stopText = Text("TextFor_StopAtTheStation", "Stop at the station").gameObject;
		stopText.With<GUITextureAnimation>();
		GameObject sound = Obj("Sound");
		sound.With<AudioSource>();
		sound.With<Sound>(s => s.TrainSounds = new[] { new AudioClip("TrainRun"), new AudioClip("TrainFast"), new AudioClip("TrainHorn") });
		Obj("SoundEffects").With<SoundEffectsHelper>(s =>
		{
			s.TrainPlayer = player; s.BellSound = new AudioClip("Bell"); s.HornSound = new AudioClip("Horn");
			s.TrainHitSound = new AudioClip("TrainHit"); s.CarHitSound = new AudioClip("CarHit"); s.AnimalHitSound = new AudioClip("AnimalHit");
		});
		GameObject pauseMenu = Obj("PauseMenu");
		// Pause and Resume get the same four references, so both act on the same objects.
		System.Action<MenuButtons> controls = b => { b.PauseMenu = pauseMenu; b.ControlForPause = slider; b.FireButtonForPause = handBrake; b.AutoTargetForPause = passengerButton; };
		Menu("Pause", b => { b.PauseUnpauseButton = true; controls(b); });
		Menu("Resume", b => { b.ResumeButton = true; controls(b); }, pauseMenu.transform);
		Menu("PauseToMenu", b => b.PauseBackToMenu = true, pauseMenu.transform);
		GameObject water = Obj("Water");
		water.With<Renderer>();
		water.With<ScrollUV>();

		// Along the track: the station, whose platform shows once the train comes.
		GameObject station = Point("Station", 0, 20);
		// Points run along +z, the way the train moves: station 20, Enter 55, drop 70, exit 75,
		// text 80, coins 90, next stop 100, car 120, herd 150, enemy trigger 170, cow 190, fence
		// 210, curve 230, checkpoint 280, end 320.
		station.With<StationActivatingAndDisactivating>(s => s.PlayerTrain = player);
		GameObject platform = Obj("Platform", station.transform, 8, 0, 40);
		GameObject passengers = Obj("Passengers", platform.transform, 8, 0, 40), animals = Obj("Animals", platform.transform, 8, 0, 40);
		Waiting("Man", passengers.transform, 35, player);
		Waiting("Woman", passengers.transform, 38, player);
		Waiting("Boy", passengers.transform, 47, player);
		Waiting("Hippo", animals.transform, 35, player);
		Waiting("ZEBRA", animals.transform, 38, player);
		Waiting("LION", animals.transform, 47, player);
		Point("Enter", 0, 55).With<Enter>(e => { e.PassengerButtonGuiTextureFading = passengerButton; e.StopAtStationTextEffect = stopText; });
		Point("ColiderExit_Drop_The_Passenger", 0, 70).With<ColiderExit_Drop_The_Passenger>();
		Point("Exit", 0, 75).With<Exit>(e => e.PassengerButtonGuiTextureFading = passengerButton);
		// GUITEXTEFFECT on each engine matches this tag to count a stop.
		Point("ForGuiTextEffect", 0, 80, "ForGuiTextEffect");
		// GUITEXTEFFECT matches this tag to show "+15".
		Point("WoodCoins", 0, 90, "WoodCoins");
		Point("Drop_The_Passenger_At_Next_Stop", 0, 100).With<DropThePassengerAtNextStop>(d => { d.SliderUI = slider; d.ForGuiText_StopAtTheStation = stopText; });

		// Hazards and scenery.
		Point("CarXpPoint", 0, 110, "CarXpPoint");
		GameObject car = Obj("Car", null, 20, 0, 120);
		Box(car, 4, 2, 2);
		car.With<Rigidbody>();
		car.With<TrainTouchTheCar_Or_Not1>();
		Transform[] crossing = { Obj("CarPointWest", null, -20, 0, 120).transform, Obj("CarPointEast", null, 20, 0, 120).transform };
		// The 30 waypoints alternate west, east, west, so the car goes back and forth between x
		// -20 and x 20 across the track at z 120.
		car.With<CarPatrollingScript>(c => { c.Speed = 5; c.waypoints = new Transform[30]; for (int i = 0; i < 30; i++) c.waypoints[i] = crossing[i % 2]; });
		Point("AnimalXpPoint", 0, 130);
		GameObject herd = Obj("Herd", null, -30, 0, 150);
		herd.With<Animator>();
		herd.With<ActivateAnimationWhenTrainCloseToIt>(a => a.Trains = trains);
		foreach (string kind in new[] { "Zebra", "Stag", "Sheep", "Elephant" })
		{
			GameObject beast = Obj("Herd " + kind, herd.transform, -30, 0, 150, kind);
			beast.With<Animation>();
			beast.With<RunIdleAnimation_Or_Not>();
		}
		// The enemy train starts at z 500 on a parallel line at x 30, set to move along -z toward
		// the player.
		GameObject enemy = Obj("E_Train", null, 30, 0, 500);
		enemy.With<Animator>().enabled = false;
		enemy.With<Rigidbody>();
		Box(enemy, 3, 4, 20);
		enemy.With<MoveScript>(m => m.direction = new Vector3(0, 0, -1));
		// It is triggered at z 170. Its end point sits at x 30, z 150 on the enemy's line.
		Point("EnemyTrainTrigger", 0, 170).With<ActivatingEnemyTrain>(a => a.EnemyTrain = enemy);
		Point("EnemyTrainEnd", 30, 150).With<DestroyEnemyTrain>();
		Point("Cow", 0, 190).With<If_Train_Is_Collided_With_Animals>();
		GameObject fence = Obj("Fence", null, 0, 0, 210);
		// The trigger is a child of the fence at the same z.
		GameObject fenceTrigger = Obj("FenceTrigger", fence.transform, 0, 0, 210);
		Box(fenceTrigger, 6, 6, 2);
		fenceTrigger.With<DestroyParent>();
		Point("StagTrigger", 0, 220).With<RunStag>();
		GameObject curve = Obj("Curve", null, 0, 0, 230);
		Box(curve, 6, 6, 20);
		curve.With<DisablingTheTrainOnTheTrack>(d => { d.DisableSpeed_Train1 = 15; d.DisableSpeed_Train2 = 18; });
		Point("Checkpoint", 0, 280).With<GameOverIfScoreIsless>();

		// The end point, with what stands there in each mode.
		GameObject end = Point("EndPoint", 0, 320);
		end.With<DropThePassengerAtNextStop>(d => { d.SliderUI = slider; d.ForGuiText_StopAtTheStation = stopText; });
		end.With<FadeScript>(f => f.fadeTexture = new Texture2D { name = "Fade" });
		// Both end groups stand at x 10, z 300, which is 20 short of the end point.
		GameObject animalEnd = Obj("CircusTent", null, 10, 0, 300), humanEnd = Obj("StationExit", null, 10, 0, 300);
		foreach (string kind in new[] { "Circus Elephant", "Circus Lion" })
		{
			GameObject beast = Obj(kind, animalEnd.transform, 10, 0, 300);
			beast.With<Rigidbody>();
			beast.With<Animation>();
			MoveScript move = beast.With<MoveScript>(m => { m.speed = new Vector3(3, 3, 3); m.direction = new Vector3(1, 0, 0); });
			beast.With<AnimalsOutSideScript>(a => a.Move = move);
		}

		Obj("Level").With<ActiveTrainInScene>(a => { a.Trains = trains; a.CarriageAChild = contentsA; a.CarriageBChild = contentsB; });
		GameObject mode = Obj("Mode");
		mode.With<ActivatingAnimal_PassengerCarriage>(a => { a.AnimalCarriage = animalCarriage; a.PassengerCarriage = passengerCarriage; });
		mode.With<AnimalEndPoint_Or_HumanEndPoint>(a => { a.AnimalEndPoint = animalEnd; a.HumanEndPoint = humanEnd; });
		mode.With<AnimalsOrPassenger>(a => { a.Animals = animals; a.Passengers = passengers; });
	}
}
