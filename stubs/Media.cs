// Stand-in for Unity's engine (namespace UnityEngine), not Unity's own code: sound, pictures,
// pages, input, the immediate-mode GUI and the log. Sound and pages print a line; pictures and
// animations keep their state only; GUI calls record what they draw. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		// Each renderer has a material of its own.
		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { mainTexture = this.material.mainTexture };
			return copy;
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => this.isPlaying = true;

		public void Stop() => this.isPlaying = false;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public float volume = 1f;

		public float pitch = 1f;

		public void Play() => AudioSource.Sound(this.clip, this.volume, this.pitch);

		public void PlayOneShot(AudioClip clip) => AudioSource.Sound(clip, this.volume, this.pitch);

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => AudioSource.Sound(clip, 1f, 1f);

		static void Sound(AudioClip clip, float volume, float pitch) => Host.output.WriteLine(string.Format(CultureInfo.InvariantCulture, "[audio] {0} volume {1:0.###} pitch {2:0.###}", clip?.name, volume, pitch));
	}

	public class Camera : Behaviour
	{
		/// <summary>From the camera through the pixel; a vertical field of view of 60 degrees.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float slope = (float)Math.Tan(30f * Mathf.Deg2Rad);
			float x = (position.x / Screen.width * 2f - 1f) * slope * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2f - 1f) * slope;
			return new Ray(this.transform.position, this.transform.rotation * new Vector3(x, y, 1f));
		}
	}

	public enum KeyCode
	{
		LeftAlt = 308
	}

	/// <summary>Set by the player's commands: held buttons and keys, axes, the mouse.</summary>
	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>();

		internal static readonly HashSet<string> down = new HashSet<string>();

		internal static readonly HashSet<string> up = new HashSet<string>();

		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetButton(string buttonName) => Input.held.Contains(buttonName);

		public static bool GetButtonDown(string buttonName) => Input.down.Contains(buttonName);

		public static bool GetButtonUp(string buttonName) => Input.up.Contains(buttonName);

		public static bool GetKey(KeyCode key) => Input.held.Contains(key.ToString());

		public static float GetAxis(string axisName) => Input.axes.TryGetValue(axisName, out float value) ? value : 0f;

		internal static void Hold(string name)
		{
			if (Input.held.Add(name))
			{
				Input.down.Add(name);
			}
		}

		internal static void Release(string name)
		{
			if (Input.held.Remove(name))
			{
				Input.up.Add(name);
			}
		}
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
	}

	[Serializable]
	public class GUIStyle
	{
		public int fontSize;

		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();

		public GUIStyle button = new GUIStyle();

		public GUIStyle label = new GUIStyle();
	}

	/// <summary>
	/// Records each element drawn, a line each. A button or toggle is clicked when the player's
	/// click names its text or its texture; a text field takes what the player types.
	/// </summary>
	public static class GUI
	{
		static GUISkin chosen;

		static readonly GUISkin standard = new GUISkin();

		internal static List<string> drawn = new List<string>();

		internal static List<string> shown = new List<string>();

		internal static string clicked;

		internal static string typed;

		/// <summary>Null gives the default skin.</summary>
		public static GUISkin skin
		{
			get => GUI.chosen ?? GUI.standard;
			set => GUI.chosen = value;
		}

		public static void Label(Rect position, string text) => GUI.Draw("Label", text);

		/// <summary>With no text, the style's background is what shows.</summary>
		public static void Label(Rect position, string text, GUIStyle style) => GUI.Draw("Label", string.IsNullOrEmpty(text) ? GUI.Name(style.normal.background) : text);

		public static void Label(Rect position, Texture image) => GUI.Draw("Label", GUI.Name(image));

		public static void Box(Rect position, string text) => GUI.Draw("Box", text);

		public static void Box(Rect position, string text, GUIStyle style) => GUI.Draw("Box", text);

		public static bool Button(Rect position, string text) => GUI.Press("Button", text);

		public static bool Button(Rect position, Texture image) => GUI.Press("Button", GUI.Name(image));

		public static bool Toggle(Rect position, bool value, string text)
		{
			bool flip = GUI.Clicked(text);
			GUI.Draw("Toggle", text + ((value ^ flip) ? " [on]" : " [off]"));
			return value ^ flip;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (GUI.typed != null)
			{
				text = GUI.typed.Length > maxLength ? GUI.typed.Substring(0, maxLength) : GUI.typed;
				GUI.typed = null;
			}
			GUI.Draw("TextField", text);
			return text;
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}

		static string Name(Texture image) => image == null ? string.Empty : image.name;

		static void Draw(string kind, string text) => GUI.drawn.Add(kind + ": " + text?.Replace("\n", " | "));

		static bool Press(string kind, string text)
		{
			bool hit = GUI.Clicked(text);
			GUI.Draw(kind, text);
			return hit;
		}

		static bool Clicked(string text)
		{
			if (GUI.clicked == null || GUI.clicked != text)
			{
				return false;
			}
			GUI.clicked = null;
			return true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Host.output.WriteLine(message);
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Host.nextScene = name;

		public static void LoadLevel(int index) => Host.nextScene = Host.SceneName(index);

		/// <summary>Ends the run after this frame.</summary>
		public static void Quit()
		{
			Host.output.WriteLine("[quit]");
			Host.quit = true;
		}

		public static void OpenURL(string url) => Host.output.WriteLine("[url] " + url);
	}
}
