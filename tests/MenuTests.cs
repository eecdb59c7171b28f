/*
 * Checks the main menu by typing commands through Program.Command and reading Engine.objects,
 * component state and the printed lines. Each test starts from its own Begin. Script, which the
 * level tests import too, returns the given component of the first object with a name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The main menu's jobs, from the start as a user types them.</summary>
public class MenuTests
{
	public MenuTests() => Program.Begin();

	/// <summary>
	/// First throws when no object has the name, so a misnamed object fails the test at once.
	/// </summary>
	internal static T Script<T>(string name) where T : Component =>
		(T)Engine.objects.First(o => o.name == name).GetComponent(typeof(T));

	[Fact]
	public void TitleHasItsColourAndHoveredItemsTurnGreenThenWhite()
	{
		// show prints each object with its position and renderer colour. Hovering turns an item
		// green, and moving on sets the previous one back to white.
		Assert.Contains("Title (0.00, 3.00, 0.00) renderer on RGBA(0.45, 0.75, 1.00, 1.00)", Program.Command("show"));
		Program.Command("hover Play");
		Assert.Equal(Color.green, Script<Renderer>("Play").material.color);
		Program.Command("hover Quit");
		Assert.Equal(Color.white, Script<Renderer>("Play").material.color);
		Assert.Equal(Color.green, Script<Renderer>("Quit").material.color);
	}

	[Fact]
	public void ChoosingOneViewClearsTheOther()
	{
		// The two view flags exclude each other: setting one clears the other.
		Program.Command("click 2D");
		Assert.True(Level2D.camera2D);
		Program.Command("click 3D");
		Assert.True(Level3D.camera3D);
		Assert.False(Level2D.camera2D);
		Program.Command("click 2D");
		Assert.False(Level3D.camera3D);
	}

	[Fact]
	public void PlayLoadsTheLevel()
	{
		Program.Command("click Play");
		Assert.Contains(Engine.objects, o => o.name == "KingArea");
		Assert.DoesNotContain(Engine.objects, o => o.name == "Title");
	}

	[Fact]
	public void InstructionsShowEveryLineAndMClosesThem()
	{
		// The instructions appear as gui Box lines only after their button is clicked, and M hides
		// them and clears the flag.
		Assert.DoesNotContain("How to Play", Program.Command("wait 1"));
		string shown = Program.Command("click Instructions");
		foreach (string line in new[] { "How to Play", "Objective: Control the middle until you reach 0 points.", "Upon Death: 150 points will get added to your score.",
			"Controls - Player 1", "A: rotate left. D: rotate right.", "W: Move forward. S: Move backwards.", "Q: Shoot gun", "Controls - Player 2",
			"Left Arrow: rotate left. Right Arrow: rotate right.", "Up Arror: Move forward. DownArror: Move backwards.", "Spacebar: Shoot gun", "Return to Menu, Press: M" })
			Assert.Contains("gui Box " + line + "\n", shown);
		Assert.DoesNotContain("How to Play", Program.Command("press m"));
		Assert.False(Script<GoToInstructions>("Instructions").showInstructions);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Program.Command("click Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MusicPlaysFromTheStart()
	{
		Assert.True(Script<AudioSource>("Music").isPlaying);
	}

	[Fact]
	public void UnknownCommandsAndObjectsAreSaid()
	{
		// An unknown command and a hover on a missing object give the same message, a click on one
		// ends with its own, and wait needs a number.
		Assert.Equal("unknown command or object: jump\n", Program.Command("jump"));
		Assert.Equal("unknown command or object: hover Nobody\n", Program.Command("hover Nobody"));
		Assert.EndsWith("no object or button Nobody\n", Program.Command("click Nobody"));
		Assert.Equal("unknown command or object: wait many\n", Program.Command("wait many"));
	}
}
