// The start: it does the engine's part that the stand-in (stubs/UnityEngine) leaves to it. It sets the
// game's axes, sets up its scenes (Scenes.cs), and runs frames from commands typed one a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	static GameObject hovered;

	static void Main()
	{
		Console.Write(Begin());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.Write(Command(line));
	}

	/// <summary>Loads the main menu and runs its first frame.</summary>
	public static string Begin()
	{
		Input.axes["HorizontalP1"] = new[] { "a", "d" };
		Input.axes["VerticalP1"] = new[] { "s", "w" };
		Input.axes["HorizontalP2"] = new[] { "left", "right" };
		Input.axes["VerticalP2"] = new[] { "down", "up" };
		Engine.setUpLevel = Scenes.SetUp;
		Engine.quit = false;
		Engine.Load(0);
		return Frames(1);
	}

	/// <summary>Runs one command's frames; returns their log lines and what the GUI drew in the last.</summary>
	public static string Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = string.Join(" ", words.Skip(1));
		GameObject target = Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		int count = 0;
		switch (words.FirstOrDefault())
		{
			case "click" when target != null:
				Engine.mouse.Add((target, "OnMouseUp"));
				return Frames(1);
			case "click" when words.Length > 1:
				// A button acts in OnGUI, at the frame's end: the next frame shows what it did.
				GUI.click = name;
				Engine.Frame(new string[0], false);
				bool taken = GUI.click == null;
				GUI.click = null;
				return Frames(1) + (taken ? "" : "no object or button " + name + "\n");
			case "hover" when target != null:
				if (Engine.objects.Contains(hovered))
					Engine.mouse.Add((hovered, "OnMouseExit"));
				Engine.mouse.Add((hovered = target, "OnMouseEnter"));
				return Frames(1);
			case "press" when words.Length > 1:
				return Frames(1, words.Skip(1).ToArray());
			case "hold" when words.Length > 2 && int.TryParse(words.Last(), out count):
				return Frames(count, words.Skip(1).Take(words.Length - 2).ToArray());
			case "wait" when words.Length == 2 && int.TryParse(words[1], out count):
				return Frames(count);
			case "show" when words.Length == 1:
				return string.Concat(Engine.objects.Where(o => o.activeInHierarchy).Select(Describe));
			default:
				return "unknown command or object: " + line + "\n";
		}
	}

	/// <summary>Runs frames with the keys held; a scene loaded in the last one gets its first frame too.</summary>
	static string Frames(int count, params string[] keys)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			if (Engine.Frame(keys, i == 0) && i == count - 1)
				Engine.Frame(new string[0], false);
		string output = string.Concat(Engine.log.Select(line => line + "\n").Concat(GUI.drawn.Select(line => "gui " + line + "\n")));
		Engine.log.Clear();
		return output;
	}

	static string Describe(GameObject o)
	{
		Renderer renderer = o.GetComponent(typeof(Renderer)) as Renderer;
		Collider collider = o.GetComponent(typeof(Collider)) as Collider;
		Camera camera = o.GetComponent(typeof(Camera)) as Camera;
		AudioSource audio = o.GetComponent(typeof(AudioSource)) as AudioSource;
		return o.name + " " + o.transform.position
			+ (renderer == null ? "" : " renderer " + (renderer.enabled ? "on " : "off ") + renderer.material.color)
			+ (renderer is LineRenderer line ? " beam " + string.Join(" to ", line.positions) : "")
			+ (collider == null ? "" : collider.enabled ? " collider on" : " collider off")
			+ (camera == null ? "" : camera.enabled ? " camera on" : " camera off")
			+ (audio == null ? "" : audio.isPlaying ? " playing" : " silent") + "\n";
	}
}
