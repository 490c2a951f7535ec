// Stand-in for the Unity engine's UI (UnityEngine.UI), events (UnityEngine.Events) and mixer
// snapshots (UnityEngine.Audio): they keep their state; nothing is drawn or heard.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public Sprite overrideSprite;
	}

	public struct ColorBlock
	{
		public Color normalColor;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public ColorBlock colors;
		Image target;
		// The button's own Image unless another is set.
		public Image image { get { return target ?? (target = GetComponent<Image>()); } set { target = value; } }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent {}
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener (UnityAction call) { listeners.Add(call); }
		public void Invoke () { foreach (var call in listeners.ToArray()) call(); }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerSnapshot : Object
	{
		// The snapshot the mix moved to last, and over how many seconds.
		public static AudioMixerSnapshot current;
		public float transitionTime = -1;

		public void TransitionTo (float seconds)
		{
			transitionTime = seconds;
			current = this;
		}
	}
}
