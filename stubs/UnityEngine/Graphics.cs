// The engine's stand-in, not the engine: there is no screen or sound device here, so renderers,
// cameras and sources only keep their state, textures and clips are blank placeholders, and the GUI
// records what each frame draws. Only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Material
	{
		public Color color;
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material { color = Color.white };
	}

	/// <summary>Keeps the line's positions; there is nothing to draw it on.</summary>
	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];

		public void SetWidth(float start, float end) { }

		public void SetVertexCount(int count) => positions = new Vector3[count];

		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}

	public class Camera : Behaviour { }

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public enum ScaleMode { ScaleAndCrop }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public static class GUI
	{
		/// <summary>What the last frame's OnGUI drew.</summary>
		public static readonly List<string> drawn = new List<string>();
		/// <summary>The text of the button the user clicked; the button that shows it takes the click.</summary>
		public static string click;

		public static void Label(Rect position, string text) => drawn.Add("Label " + text);

		public static void Box(Rect position, string text, GUIStyle style = null) => drawn.Add("Box " + text);

		public static bool Button(Rect position, string text)
		{
			drawn.Add("Button " + text);
			if (text != click)
				return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
			drawn.Add("Texture " + image?.name + " " + position);
	}
}
