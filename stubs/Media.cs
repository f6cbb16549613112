// Stand-in for the Unity engine's rendering, animation and audio: nothing is drawn or heard.
// Components keep the state that the scripts set (textures, colours, clips, animation states) and
// sounds are written to Engine.Log.
namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1, volume = 1;
		/// <summary>
		/// Only Stop clears this; in Unity it also goes false when a non-looping clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Engine.Write("Sound: " + (clip == null ? "none" : clip.name));
		}
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Engine.Write("Sound: " + clip.name + " at " + position);
		}
	}

	public class Animator : Behaviour
	{
		public string state;
		public void Play(string stateName) { state = stateName; }
		/// <summary>
		/// Stores nothing, so a parameter set here changes no state, whereas Unity's Animator keeps
		/// the value and its transitions can react to it.
		/// </summary>
		public void SetBool(string name, bool value) { }
	}

	public class Animation : Behaviour
	{
		public string clip;
		public void Play(string animation) { clip = animation; }
		public void CrossFade(string animation) { clip = animation; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPoint)
		{
			float x = transform.position.x * Screen.width + pixelInset.x, y = transform.position.y * Screen.height + pixelInset.y;
			return screenPoint.x >= x && screenPoint.x <= x + pixelInset.width && screenPoint.y >= y && screenPoint.y <= y + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
		public Material material = new Material();
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static Texture drawnTexture;
		public static Color drawnColor;

		public static void DrawTexture(Rect position, Texture image)
		{
			drawnTexture = image;
			drawnColor = color;
		}
	}
}
