// The start: plays the engine's part. Loads the Loading scene, then reads one command a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Register fills Engine.Scenes with the builders, so it must run before the first
		// LoadLevel names a scene.
		Scenes.Register();
		Engine.Reset();
		Application.LoadLevel("Loading");
		Engine.Step(0);
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
		{
			// Splits at the first space only, so names with spaces such as "Tank Assassin" reach
			// Tap whole.
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			try
			{
				switch (words[0])
				{
					case "tap": Engine.Tap(arg); break;
					case "hold":
						// Seconds come first, then the name: "hold 1.5 HandBrake" holds HandBrake
						// for 1.5 seconds. With no name the target is empty.
						string[] hold = arg.Split(' ', 2);
						Engine.Tap(hold.Length > 1 ? hold[1] : "", float.Parse(hold[0], CultureInfo.InvariantCulture));
						break;
					case "key" when arg == "escape": Engine.Key(KeyCode.Escape); break;
					case "slide": GameObject.Find("Slider").GetComponent<UnityEngine.UI.Slider>().value = float.Parse(arg, CultureInfo.InvariantCulture); break;
					case "wait": Engine.Step(float.Parse(arg, CultureInfo.InvariantCulture)); break;
					case "look": Look(); break;
					case "prefs":
						foreach (var pref in Engine.Prefs) Console.WriteLine(pref.Key + " = " + pref.Value);
						break;
					case "": break;
					default: Console.WriteLine("Commands: tap NAME, hold SECONDS NAME, key escape, slide N, wait SECONDS, look, prefs, quit"); break;
				}
			}
			catch (Exception e) when (e.Message.StartsWith("No button") && e is ArgumentException || e is FormatException || e is NullReferenceException)
			{
				// Only these are caught, with && binding before ||: an ArgumentException whose
				// message starts "No button", a FormatException, or a NullReferenceException. Any
				// other exception ends the program.
				Console.WriteLine("Can't: " + (e is NullReferenceException ? "no Slider here" : e.Message));
			}
		}
	}

	static void Look()
	{
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		foreach (GameObject o in Engine.Objects.ToList())
		{
			string name = o.name + ": ";
			// Only enabled text above alpha 0 is listed, so the faded XP text stays out.
			if (o.GetComponent<GUIText>() is GUIText text && text.enabled && text.material.color.a > 0) Console.WriteLine(name + "\"" + text.text + "\"");
			if (o.GetComponent<GUITexture>() is GUITexture tex && tex.enabled)
				Console.WriteLine(name + "texture " + tex.texture + ", alpha " + tex.color.a.ToString("0.##", CultureInfo.InvariantCulture));
			if (o.GetComponent<AudioSource>() is AudioSource audio && audio.isPlaying)
				Console.WriteLine(name + "playing " + audio.clip + ", pitch " + audio.pitch.ToString("0.##", CultureInfo.InvariantCulture));
			if (o.GetComponent<Animator>() is Animator animator && animator.enabled) Console.WriteLine(name + "animator " + animator.state);
			if (o.GetComponent<Animation>() is Animation animation && animation.clip != null) Console.WriteLine(name + "animation " + animation.clip);
			if (o.GetComponent<Rigidbody>() is Rigidbody body && body.velocity != Vector3.zero) Console.WriteLine(name + "moving, at " + o.transform.position);
			if (o.name.EndsWith("View")) Console.WriteLine(name + "camera on");
			if (o.name == "Train06_Engine (1)") Console.WriteLine(name + "at " + o.transform.position);
		}
	}
}
