/*
 * Plays the track scenes end to end. Each test loads a track, sets the speed slider and advances
 * the clock. It then checks the train, cameras, texts, sounds, PlayerPrefs and the scene changes
 * that result. Slider values act as track units per second, so t seconds at speed v move the
 * engine about v·t along z, and Teleport jumps the train to a zone without driving there. By the
 * tests' numbers, the station lies near z 55–60 and a drop stop comes by z 77. The over-speed
 * curve lies past z 200, an unserved checkpoint between z 260 and 280, and the end point between z
 * 310 and 320.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTests : Play
{
	/// <summary>
	/// Looked up by name on each use, so it throws once the level has removed the slider, as it
	/// does at the end point.
	/// </summary>
	static UnityEngine.UI.Slider Slider { get { return Get<UnityEngine.UI.Slider>("Slider"); } }
	/// <summary>
	/// Its z is the train's progress: 1 s at slider 20 puts it at z 19.9–20.1.
	/// </summary>
	static Transform Engine1 { get { return Find("Train06_Engine (1)").transform; } }
	static string Text(string name) { return Get<GUIText>(name).text; }

	static void Drive(float speed, float seconds)
	{
		Slider.value = speed;
		Engine.Step(seconds);
	}

	static void Teleport(float z) { Find("PlayerTrain").transform.position = new Vector3(0, 0, z); }

	// Drives Track01 to the station, stops, and lets the waiting three board.
	static void Board(int animals)
	{
		// The mode is read when the track loads, so it has to be stored first.
		PlayerPrefs.SetInt("Animals", animals);
		Load("Track01");
		// Six seconds at 10 reaches the station near z 60; stopping there and waiting three
		// seconds lets the three waiting passengers board.
		Drive(10, 6);
		Drive(0, 0);
		Engine.Tap("PassengerButton");
		Engine.Step(3);
	}

	[Fact]
	public void LevelSetUpFollowsTheChosenTrainAndMode()
	{
		PlayerPrefs.SetInt("Train3_Active_Level", 1);
		PlayerPrefs.SetInt("Animals", 1);
		Load("Track01");
		// Train3_Active_Level keeps only that train in the scene, and the Door is reparented under
		// the train's second child.
		Assert.True(Find("Train3") && !Find("Train1"));
		Assert.Equal(Find("Train3").transform.GetChild(1), Find("Door").transform.parent);
		Assert.True(Find("AnimalCarriage") && !Find("PassengerCarriage"));
		Assert.True(Find("CircusTent") && !Find("StationExit"));
		Transform platform = Find("Station").transform.GetChild(0);
		Assert.True(platform.GetChild(1).gameObject.activeSelf && !platform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("AnimalPanel", Get<GUITexture>("Panel").texture.name);
		Assert.Equal("AnimalButton", Get<GUITexture>("PassengerButton").texture.name);
		Assert.Equal("Number Of Animals: 0", Text("TextForNumberOfPassengerOnBoard"));
		Assert.Equal("Track01", PlayerPrefs.GetString("RestartLevelName"));
	}

	[Fact]
	public void SliderDrivesTheTrainHandBrakeStopsItAndTheEngineSoundFollows()
	{
		Load("Track01");
		Slider.value = 25;
		Assert.Equal(20, Slider.value);
		Engine.Step(1);
		Assert.InRange(Engine1.position.z, 19.9f, 20.1f);
		Assert.Equal("TrainFast", Get<AudioSource>("Sound").clip.name);
		Assert.Equal(0.9f, Get<AudioSource>("Sound").pitch);
		Drive(9, 0.5f);
		Assert.Equal("TrainRun", Get<AudioSource>("Sound").clip.name);
		Assert.Equal(1f, Get<AudioSource>("Sound").pitch);
		// The hand brake holds the train in place, resets the slider to 0 and switches to the horn
		// clip.
		Engine.Tap("HandBrake");
		float z = Engine1.position.z;
		Engine.Step(1);
		Assert.Equal(z, Engine1.position.z);
		Assert.Equal(0, Slider.value);
		Assert.Equal("TrainHorn", Get<AudioSource>("Sound").clip.name);
	}

	[Fact]
	public void EngineSoundPitchFollowsTheSpeedBands()
	{
		Load("Track01");
		var sound = Get<AudioSource>("Sound");
		// Each row gives a slider speed, then the clip and pitch expected after one zero-length
		// frame. TrainRun climbs from 0.7 to 1 up to speed 10, TrainFast runs from 0.8 to 0.9
		// above it, and speed 1 plays the horn.
		foreach (var (speed, clip, pitch) in new[] { (2f, "TrainRun", 0.7f), (4f, "TrainRun", 0.8f), (6f, "TrainRun", 0.9f), (10f, "TrainRun", 1f),
			(11f, "TrainFast", 0.8f), (12.5f, "TrainFast", 0.8f), (14f, "TrainFast", 0.85f), (20f, "TrainFast", 0.9f), (1f, "TrainHorn", 0.9f) })
		{
			Drive(speed, 0);
			Assert.Equal((clip, pitch), (sound.clip.name, sound.pitch));
		}
	}

	[Fact]
	public void CameraButtonCyclesTheViewsAndStationAndDerailForceTheirs()
	{
		Load("Track01");
		Assert.True(Find("PassengerView") && !Find("AboveView"));
		Assert.False(Get<GUITexture>("CameraButton").enabled);
		Drive(10, 8);
		Assert.True(Find("AboveView") && !Find("PassengerView"));
		foreach (string view in new[] { "FronView", "SideView", "TopView", "AboveView" })
		{
			Engine.Tap("CameraButton");
			// After each tap exactly one view is active, cycling Above, Fron, Side, Top and back
			// to Above.
			Assert.Equal(new[] { view }, new[] { "AboveView", "FronView", "SideView", "TopView" }.Where(v => Find(v)));
		}
		// At z 45, by the station, the passenger view returns by itself; a derail forces
		// DestroyView.
		Teleport(45);
		Engine.Step(1);
		Assert.True(Find("PassengerView") && !Find("AboveView"));
		Teleport(200);
		Drive(20, 1);
		Assert.True(Find("DestroyView") && !Find("PassengerView"));
	}

	[Fact]
	public void CameraScriptsFollowRotateAndAnimate()
	{
		PlayerPrefs.SetInt("Animals", 1);
		Load("Track01");
		Engine.Step(0.1f);
		Assert.Equal("PassengerCameraStaticAnimation", Get<Animator>("PassengerView").state);
		// With the static cleared the above view is used; after 2 s at 10, with the engine near z
		// 20, that camera sits between z 5 and 15.
		Enable_AND_Disable_Button.PassengerCameraView = false;
		Drive(10, 2);
		Assert.InRange(Find("AboveView").transform.position.z, 5, 15);
		Engine.Tap("CameraButton");
		Engine.Tap("CameraButton");
		Drive(0, 3);
		Assert.True(Find("SideView").transform.forward.x < -0.1f);
		DisablingTheTrainOnTheTrack.DisableTheTrainOnTheTrack = true;
		Engine.Step(0);
		Vector3 before = Find("DestroyView").transform.position;
		Engine.Step(1);
		Assert.NotEqual(before, Find("DestroyView").transform.position);
		Enable_AND_Disable_Button.PassengerCameraView = true;
		DisablingTheTrainOnTheTrack.DisableTheTrainOnTheTrack = false;
		Engine.Step(0);
		PassengerButton.PassengerButton_Is_Pressesd = true;
		Engine.Step(0);
		Assert.StartsWith("PassengerCameraAnimation", Get<Animator>("PassengerView").state);
		Assert.NotEqual("PassengerCameraStaticAnimation", Get<Animator>("PassengerView").state);
		// The animation's end puts the camera back in the pose it rested in.
		Get<PassengerViewAnimation>("PassengerView").DisableAnimator();
		Assert.Equal((new Vector3(4, 2, 0), Quaternion.identity), (Find("PassengerView").transform.position, Find("PassengerView").transform.rotation));
	}

	[Fact]
	public void StationStopPromptsAndPassengersBoard()
	{
		Load("Track01");
		Drive(10, 6);
		Assert.Equal("Stop at the station", Text("TextFor_StopAtTheStation"));
		// The button is opaque while boarding is offered and drops back to 0.3 alpha once the
		// train moves on.
		Assert.Equal(1f, Get<GUITexture>("PassengerButton").color.a);
		Drive(0, 1);
		Assert.Null(Find("TextFor_StopAtTheStation"));
		Engine.Tap("PassengerButton");
		Engine.Step(3);
		Assert.Equal("Number Of Passenger: 3", Text("TextForNumberOfPassengerOnBoard"));
		Assert.Null(Find("Man"));
		Drive(10, 2);
		Assert.Equal(0.3f, Get<GUITexture>("PassengerButton").color.a, 3);
	}

	[Fact]
	public void AnimalsBoardAndShowSeatedCopies()
	{
		Board(1);
		Assert.Equal("Number Of Animals: 3", Text("TextForNumberOfPassengerOnBoard"));
		Assert.True(Find("Hippo seated 1") && Find("Lion seated 1"));
		Assert.Equal(3, Engine.Objects.Count(o => o.name.Contains(" seated ")));
	}

	[Fact]
	public void NoBoardingWhileTheTrainMoves()
	{
		Load("Track01");
		Drive(10, 5.5f);
		// At 5.5 s the train is near z 55, by the station but still rolling at speed 1, so the tap
		// boards nobody.
		Drive(1, 0);
		Engine.Tap("PassengerButton");
		Engine.Step(3);
		Assert.Equal("Number Of Passenger: 0", Text("TextForNumberOfPassengerOnBoard"));
		Assert.NotNull(Find("Man"));
		// Stopped, the passengers set off; when the train moves on, they stand still.
		Drive(0, 0.5f);
		Drive(10, 0);
		Vector3 man = Find("Man").transform.position;
		Engine.Step(0.5f);
		Assert.Equal(man, Find("Man").transform.position);
	}

	[Fact]
	public void ServedStopsScoreAndHazardsSetTheCount()
	{
		Board(0);
		// 1.7 s more from about z 60 reaches the next stop. It counts one stop served and shows XP
		// 20, then +15 a second later, and the on-board count for the effect goes back to 0.
		Drive(10, 1.7f);
		Assert.Equal(1, GUITEXTEFFECT.PassengerStopsAtWhichTrainStop);
		Assert.Equal("XP 20", Text("XPText"));
		Engine.Step(1);
		Assert.Equal("+15", Text("XPText"));
		Assert.Equal(0, XP.HowMuchPassengerInTheTrain_ForGuiEffect);
		// The Car is parked at (100, 0, 120), clear of the track; at z 118 the count reads 3.
		Find("Car").transform.position = new Vector3(100, 0, 120);
		Teleport(118);
		Engine.Step(0.1f);
		Assert.Equal(3, XP.HowMuchPassengerInTheTrain_ForGuiEffect);
		// Putting the car on the engine flags a hit and zeroes the count; clearing it again and
		// going to z 140 restores 3.
		Find("Car").transform.position = Engine1.position;
		Engine.Step(0);
		Assert.True(TrainTouchTheCar_Or_Not1.TrainHitTheCar);
		Assert.Equal(0, XP.HowMuchPassengerInTheTrain_ForGuiEffect);
		Find("Car").transform.position = new Vector3(100, 0, 120);
		Teleport(140);
		Engine.Step(0.2f);
		Assert.Equal(3, XP.HowMuchPassengerInTheTrain_ForGuiEffect);
	}

	[Fact]
	public void AStopWithNobodyBoardedScoresNothing()
	{
		Load("Track01");
		// Five seconds at 20 passes the stop with nobody aboard: nothing is counted, yet the XP
		// text still reads +15.
		Drive(20, 5);
		Assert.Equal(0, GUITEXTEFFECT.PassengerStopsAtWhichTrainStop);
		Assert.Equal("+15", Text("XPText"));
	}

	[Fact]
	public void EndPointStopsUnlocksDropsThePassengersAndCompletesTheLevel()
	{
		Board(0);
		// 26 s at 10 from about z 60 passes the end point: the train halts, the slider is removed
		// and PEnableTrack2 is set.
		Drive(10, 26);
		Assert.Equal(0, AdjustSpeedOfTrain.currentSpeed);
		Assert.Null(Find("Slider"));
		Assert.Equal(1, PlayerPrefs.GetInt("PEnableTrack2"));
		Engine.Step(1.5f);
		// The counter falls as passengers leave and is then removed; a partly transparent Fade
		// texture follows, and then LevelComplete.
		Assert.Equal("Number Of Passenger: 1", Text("TextForNumberOfPassengerOnBoard"));
		Engine.Step(4);
		Assert.Null(Find("TextForNumberOfPassengerOnBoard"));
		Engine.Step(2);
		Assert.Equal("Fade", GUI.drawnTexture.name);
		Assert.InRange(GUI.drawnColor.a, 0.1f, 0.7f);
		Engine.Step(2.5f);
		Assert.Equal("LevelComplete", Scene);
		Engine.Step(2);
		Assert.True(Find("Star1").transform.localScale.x >= 0.2f);
		Assert.Equal(0, Find("Star2").transform.localScale.x);
	}

	[Fact]
	public void PassengersGetOffUpToTheTotalOfFifteen()
	{
		Board(0);
		Drive(10, 26);
		// Keeps the level open past the fade.
		Object.Destroy(Get<DropThePassengerAtNextStop>("EndPoint"));
		Engine.Step(20);
		Assert.Equal(15, Engine.Objects.Count(o => o.name == "Passenger(Clone)"));
	}

	[Fact]
	public void CircusAnimalsWalkOutAtTheEndPoint()
	{
		PlayerPrefs.SetInt("Animals", 1);
		Load("Track01");
		Teleport(310);
		Drive(10, 1);
		// In animal mode the end point sets EnableTrack2 instead of the P key, and the lion walks
		// out past x 12.
		Assert.Equal(1, PlayerPrefs.GetInt("EnableTrack2"));
		Assert.Equal(0, PlayerPrefs.GetInt("PEnableTrack2"));
		Engine.Step(1);
		Assert.True(Find("Circus Lion").transform.position.x > 12);
	}

	[Fact]
	public void EndPointUnlocksTheNextTrackOfTheMode()
	{
		// Each row gives a mode, a track and the one unlock key expected, with none for Track05 in
		// passenger mode; Engine.Reset clears the previous row's prefs.
		foreach (var (mode, track, key) in new[] { (1, 3, "EnableTrack4"), (0, 4, "PEnableTrack5"), (0, 5, null) })
		{
			Engine.Reset();
			PlayerPrefs.SetInt("Animals", mode);
			Load("Track0" + track);
			Teleport(310);
			Drive(10, 1);
			Assert.Equal(key == null ? new string[0] : new[] { key }, Engine.Prefs.Keys.Where(k => k.Contains("EnableTrack")));
		}
	}

	[Fact]
	public void StarsGrowByStopsServed()
	{
		// Stops served map to stars: 0 or 1 gives one, 2 gives two, and 3 or 5 give three. A star
		// counts once its scale reaches 0.2.
		foreach (var (stops, stars) in new[] { (0, 1), (1, 1), (2, 2), (3, 3), (5, 3) })
		{
			GUITEXTEFFECT.PassengerStopsAtWhichTrainStop = stops;
			Load("LevelComplete");
			Engine.Step(3);
			Assert.Equal(stars, new[] { "Star1", "Star2", "Star3" }.Count(s => Find(s).transform.localScale.x >= 0.2f));
		}
	}

	[Fact]
	public void OverSpeedOnTheCurveDerailsAndAnUnservedCheckpointEndsTheRun()
	{
		Load("Track01");
		// From z 200 at speed 20 the train derails: the sound object is removed, DestroyView
		// appears and GameOver follows about 2 s later.
		Teleport(200);
		Drive(20, 1);
		Assert.Null(Find("Sound"));
		Assert.NotNull(Find("DestroyView"));
		Engine.Step(1.9f);
		Assert.Equal("Track01", Scene);
		Engine.Step(0.2f);
		Assert.Equal("GameOver", Scene);

		Load("Track01");
		Teleport(260);
		Drive(10, 2);
		Assert.Equal("GameOver", Scene);
	}

	[Fact]
	public void DerailLimitDependsOnTheTrain()
	{
		// Each row gives a train, a speed and whether it derails from z 205. Train 1 holds 15 but
		// not 16, train 2 holds 18 but not 19, and train 3 holds the top speed.
		foreach (var (train, speed, derails) in new[] { (1, 15f, false), (1, 16f, true), (2, 18f, false), (2, 19f, true), (3, 20f, false) })
		{
			Engine.Reset();
			PlayerPrefs.SetInt("Train" + train + "_Active_Level", 1);
			Load("Track01");
			Teleport(205);
			Drive(speed, 1.5f);
			Assert.Equal(derails, DisablingTheTrainOnTheTrack.DisableTheTrainOnTheTrack);
		}
	}

	[Fact]
	public void PauseFreezesTheGameAndResumesOrGoesToTheMenu()
	{
		Load("Track01");
		Drive(10, 0);
		// Pause sets timeScale to 0, logs an ad and swaps the driving controls for Resume, so a
		// stepped second moves nothing.
		Engine.Tap("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Logged("Ad: Unity Ads"));
		Assert.True(Find("Resume") && !Find("Slider") && !Find("HandBrake"));
		float z = Engine1.position.z;
		Engine.Step(1);
		Assert.Equal(z, Engine1.position.z);
		Engine.Tap("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("Slider") && !Find("Resume"));
		Engine.Step(1);
		Assert.True(Engine1.position.z > z);
		Time.timeScale = 1;
		Load("Track01");
		Engine.Tap("Pause");
		Press("PauseToMenu");
		Assert.Equal("Loading", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ResultScreensReloadTheTrackOrGoOnWithOneAd()
	{
		Load("Menu");
		PlayerPrefs.SetString("RestartLevelName", "Track02");
		Load("GameOver");
		Assert.Equal(new[] { "Ad: Heyzap video" }, Engine.Log.Where(l => l.StartsWith("Ad: ")));
		Engine.Tap("Retry");
		Assert.Equal("Track02", Scene);
		Load("GameOver");
		Engine.Tap("Restart");
		Assert.Equal("Track02", Scene);
		Load("LevelComplete");
		Engine.Tap("Retry");
		Assert.Equal("Track02", Scene);
		Load("LevelComplete");
		Press("Next");
		Assert.Equal("SelectLevel", Scene);
		// Next opens SelectLevel and sets EnableTrack3, and across all these loads only the
		// GameOver ad was logged.
		Assert.Equal(1, PlayerPrefs.GetInt("EnableTrack3"));
		Assert.Equal(1, Engine.Log.Count(l => l.StartsWith("Ad: ")));
		MenuButtons.showAd = MenuButtons.OnlyOnce = true;
		Load("LevelComplete");
		Assert.True(Logged("Ad: Unity Ads"));
	}

	[Fact]
	public void SceneryReactsToTheTrain()
	{
		Load("Track01");
		// Zebras graze at first, the Car drives by itself, and reaching z 100 starts the herd with
		// a clip for each animal.
		Assert.Equal("idleEat", Get<Animation>("Herd Zebra").clip);
		Vector3 car = Find("Car").transform.position;
		Engine.Step(1);
		Assert.NotEqual(car, Find("Car").transform.position);
		Teleport(100);
		Engine.Step(0.1f);
		Assert.True(Get<Animator>("Herd").enabled);
		Assert.Equal(new[] { "galop", "run", "run", "walk" }, new[] { "Zebra", "Stag", "Sheep", "Elephant" }.Select(k => Get<Animation>("Herd " + k).clip));
		Teleport(160);
		// From z 160, 6 s at 10 reaches z 220: the E_Train animator starts, Cow and Fence are
		// removed and the stag runs. 30 s later the herd and E_Train are destroyed.
		Drive(10, 6);
		Slider.value = 0;
		Assert.True(Get<Animator>("E_Train").enabled);
		Assert.Null(Find("Cow"));
		Assert.Null(Find("Fence"));
		Assert.True(Get<RunStag>("StagTrigger").Run);
		Engine.Step(30);
		Assert.Null(Find("Herd"));
		Assert.Null(Find("E_Train"));
		Assert.True(Logged("Destroyyyyyyyyyyyyyyyyyyyyyyyyyyeeeeeeeeeeeddddddd"));
	}

	[Fact]
	public void JokerTextsAndWaterAnimate()
	{
		Load("Track01");
		Assert.Equal(28, Get<GUIText>("TextForNumberOfPassengerOnBoard").fontSize);
		Drive(10, 5.5f);
		Assert.Equal(36, Get<GUIText>("TextFor_StopAtTheStation").fontSize);
		Color first = Get<GUIText>("TextFor_StopAtTheStation").color;
		Engine.Step(0.5f);
		Assert.NotEqual(first, Get<GUIText>("TextFor_StopAtTheStation").color);
		// The water texture scrolls at 0.5 per second of game time, checked to 3 decimals.
		Assert.Equal(Time.time * 0.5f, Get<Renderer>("Water").material.mainTextureOffset.x, 3);
		PassengerButton.PassengerButton_Is_Pressesd = true;
		Engine.Step(0.1f);
		Assert.True(Get<Animator>("Joker").enabled);
		Engine.Step(4);
		Assert.Equal("mixamo.com", Get<Animator>("Joker").state);
	}
}
