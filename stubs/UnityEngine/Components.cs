// Stand-in for the Unity engine: art and sound assets, the legacy GUI elements, GUILayout, animation and
// audio components, and the UI and event system types that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Sprite : Object { }
	/// <summary>
	/// Clip lengths are fixed here (1 second for sound, 0.3 for animation) rather than read from
	/// the asset, so play timing follows these numbers.
	/// </summary>
	public class AudioClip : Object { public float length = 1f; }
	public class AnimationClip : Object { public float length = 0.3f; }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		// The viewport position times the screen, plus the inset; nothing while not shown.
		public Rect GetScreenRect()
		{
			if (!isActiveAndEnabled)
				return new Rect(0f, 0f, 0f, 0f);
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUILayoutOption { }
	public static class GUILayout
	{
		// True in the OnGUI pass in which the host clicks the button with that label.
		public static bool Button(string text, params GUILayoutOption[] options) { return Engine.guiClick == text; }
		public static void Label(string text, params GUILayoutOption[] options) { }
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, int> integers = new Dictionary<string, int>();
		public List<string> triggers = new List<string>();
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { int v; return integers.TryGetValue(name, out v) ? v : 0; }
		public void SetTrigger(string name) { triggers.Add(name); }
		internal override void AfterClone() { integers = new Dictionary<string, int>(integers); triggers = new List<string>(triggers); }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		Dictionary<string, float> playingUntil = new Dictionary<string, float>();
		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
		/// <summary>
		/// Returns true even with no clip of that name, which then counts as playing for zero
		/// seconds; Unity returns false when it has no such clip.
		/// </summary>
		public bool Play(string animation)
		{
			AnimationClip clip;
			playingUntil[animation] = Time.time + (clips.TryGetValue(animation, out clip) ? clip.length : 0f);
			return true;
		}
		public bool IsPlaying(string name) { float until; return playingUntil.TryGetValue(name, out until) && Time.time < until; }
		internal override void AfterClone() { clips = new Dictionary<string, AnimationClip>(clips); playingUntil = new Dictionary<string, float>(); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float playingUntil = -1f;
		public bool isPlaying { get { return Time.time < playingUntil; } }
		public void Play()
		{
			if (clip == null)
				return;
			playingUntil = Time.time + clip.length;
			Engine.Output?.Invoke("Sound: " + clip.name);
		}
		public void PlayOneShot(AudioClip shot)
		{
			if (shot == null)
				return;
			playingUntil = Mathf.Max(playingUntil, Time.time + shot.length);
			Engine.Output?.Invoke("Sound: " + shot.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 position;
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}

	public class EventTrigger : MonoBehaviour
	{
		public virtual void OnPointerClick(PointerEventData eventData) { }
	}
}
