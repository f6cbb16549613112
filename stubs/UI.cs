// Stand-in for Unity's UI slider (UnityEngine.UI.Slider), the SceneManagement namespace that the
// scripts import, and the AddComponentMenu attribute.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Empty here, whereas Unity's SceneManager loads and queries scenes.
	/// </summary>
	public static class SceneManager { }
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public class SliderEvent
		{
			readonly List<Action<float>> listeners = new List<Action<float>>();
			public void AddListener(Action<float> call) { listeners.Add(call); }
			internal void Invoke(float value) { foreach (Action<float> call in listeners) call(value); }
		}

		float current, max = 1;
		public float minValue;
		public SliderEvent onValueChanged = new SliderEvent();

		public float maxValue { get { return max; } set { max = value; this.value = current; } }
		public float value
		{
			get { return current; }
			set
			{
				float v = Math.Clamp(value, minValue, max);
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
	}
}
