/*
 * Drives the level as a user would, one typed command per Program.Command call, then checks
 * positions, colours, statics and the printed gui lines. Every test starts in the level, with both
 * timers at 1500 and full health. Several tests set timers or health directly to reach a death or
 * a win without playing it out.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuTests;

/// <summary>The level's and the summary's jobs, from the start as users type them, then their rules.</summary>
public class LevelTests
{
	public LevelTests()
	{
		Program.Begin();
		Program.Command("click Play");
	}

	static Vector3 At(string name) => Script<Transform>(name).position;

	/// <summary>
	/// Material colour is how the game shows health and hovered items.
	/// </summary>
	static Color Colour(string name) => Script<Renderer>(name).material.color;

	[Fact]
	public void PlayersMoveAndTurnWithTheirKeys()
	{
		// Ten frames of W bring Player1 to x -4.4. After 18 frames of A, ten frames of S change
		// only z, to -0.6, so those 18 frames turn the player to face along z.
		Program.Command("hold w 10");
		Assert.Equal(-4.4f, At("Player1").x, 3);
		Program.Command("hold a 18");
		Program.Command("hold s 10");
		Assert.Equal(-4.4f, At("Player1").x, 3);
		Assert.Equal(-0.6f, At("Player1").z, 3);
		// Player2 mirrors this with the arrow keys.
		Program.Command("hold up 10");
		Assert.Equal(4.4f, At("Player2").x, 3);
		Program.Command("hold right 18");
		Program.Command("hold down 10");
		Assert.Equal(-0.6f, At("Player2").z, 3);
	}

	[Fact]
	public void AShotHitsTheOtherPlayerShowsItsBeamAndLocksTheGunForFireRate()
	{
		Program.Command("press q");
		// One hit costs 25 health, taking 100 to 75.
		Assert.Equal((1, 1, 75), (Player1GunFire.shotsFiredP1, Player1GunFire.shotsHitP1, Player2Health.health));
		// A Projectile clone marks the hit point at x 4.5, which is also the beam's far end, drawn
		// from the gun at x -4.70.
		Assert.Equal("(4.50, 0.00, 0.00)", At("Projectile(Clone)").ToString());
		LineRenderer beam = Script<LineRenderer>("Gun1");
		Assert.True(beam.enabled);
		Assert.Equal("(-4.70, 0.00, 0.00) (4.50, 0.00, 0.00)", string.Join(" ", beam.positions));
		// Pressed again at once, the gun is still locked, so the shot count stays 1.
		Program.Command("press q");
		Assert.Equal(1, Player1GunFire.shotsFiredP1);
		// The beam is off after 5 frames. After 12 frames in all, the lock has passed and the next
		// Q takes health to 50.
		Program.Command("wait 5");
		Assert.False(beam.enabled);
		Program.Command("wait 7");
		Program.Command("press q");
		Program.Command("press space");
		Assert.Equal((2, 50), (Player1GunFire.shotsFiredP1, Player2Health.health));
		Assert.Equal((1, 1, 75), (Player2GunFire.shotsFiredP2, Player2GunFire.shotsHitP2, Player1Health.health));
	}

	[Fact]
	public void AMissCountsAShotAndStillLocksTheGun()
	{
		// After 18 frames of turning, Player1 faces away, so Q misses. The miss counts a shot
		// without a hit and spawns no projectile, and the second Q is locked out.
		Program.Command("hold a 18");
		Program.Command("press q");
		Program.Command("press q");
		Assert.Equal((1, 0, 100), (Player1GunFire.shotsFiredP1, Player1GunFire.shotsHitP1, Player2Health.health));
		Assert.DoesNotContain(Engine.objects, o => o.name == "Projectile(Clone)");
	}

	[Fact]
	public void HealthShowsItsColourAndDeathRespawnsWithAPenalty()
	{
		// Each hit drops Player2 by 25: 75 shows yellow, 50 orange and 25 red. The 13 frames
		// between hits let the gun unlock.
		foreach (Color colour in new[] { Color.yellow, new Color(1, 0.5f, 0), Color.red })
		{
			Program.Command("press q");
			Assert.Equal(colour, Colour("Player2"));
			Program.Command("wait 13");
		}
		// From 1000, the fourth hit kills. A Death clone appears at x 5, and Player2 comes back at
		// x 8 with 100 health and 150 added, giving 1150.
		ControlKingArea.p2Time = 1000;
		Program.Command("press q");
		Assert.Equal("(5.00, 0.00, 0.00)", At("Death(Clone)").ToString());
		Assert.Equal((8f, 100, 1150, 1), (At("Player2").x, Player2Health.health, ControlKingArea.p2Time, Player2Health.numDeathsP2));
		Program.Command("wait 1");
		Assert.Equal(Color.green, Colour("Player2"));
	}

	[Fact]
	public void DeathPenaltyNeverTakesATimerPast1500()
	{
		// 1400 plus the 150 penalty would be 1550, but the timer stops at 1500.
		ControlKingArea.p1Time = 1400;
		Player1Health.health = 0;
		Program.Command("wait 1");
		Assert.Equal((1500, 1), (ControlKingArea.p1Time, Player1Health.numDeathsP1));
	}

	[Fact]
	public void HealthPackHealsAHurtPlayerUpToFullThenHidesUntilItRespawns()
	{
		// Player2's shot leaves Player1 at 75. Then D and W walk Player1 onto the pack, which adds
		// 50 but stops at 100.
		Program.Command("press space");
		Program.Command("hold d 9");
		Program.Command("hold w 95");
		Assert.Equal(100, Player1Health.health);
		// A used pack switches off both its renderer and its collider until 1000 frames pass.
		Assert.False(Script<Renderer>("HealthPack").enabled || Script<Collider>("HealthPack").enabled);
		Program.Command("wait 1000");
		Assert.True(Script<Renderer>("HealthPack").enabled && Script<Collider>("HealthPack").enabled);
	}

	[Fact]
	public void HealthPackStaysForAPlayerAtFullHealth()
	{
		Program.Command("hold d 9");
		Assert.Contains("+50 Health: 100", Program.Command("hold w 95"));
		Assert.True(Script<Renderer>("HealthPack").enabled && Script<Collider>("HealthPack").enabled);
	}

	[Fact]
	public void ALonePlayerInTheAreaLosesTimeWearsTheCrownAndWins()
	{
		// Alone in the area, Player1 loses one point per 60 frames, while Player2 stays at 1500.
		Program.Command("hold w 45");
		int before = ControlKingArea.p1Time;
		Program.Command("wait 60");
		Assert.Equal((before - 1, 1500), (ControlKingArea.p1Time, ControlKingArea.p2Time));
		Assert.Equal(At("Player1").x, At("Crown").x);
		Assert.Equal(0.41f, At("Crown").y, 3);
		// From 1 point, the next 60 frames reach the win.
		ControlKingArea.p1Time = 1;
		string summary = Program.Command("wait 60");
		Assert.Contains("Player 1 Wins", summary);
		Assert.Contains("gui Label Player 1 : Winner", summary);
	}

	[Fact]
	public void NobodyOrBothInTheAreaFreezesBothTimers()
	{
		Program.Command("wait 10");
		Assert.Equal((1500, 1500), (ControlKingArea.p1Time, ControlKingArea.p2Time));
		// With both players in the area, the timers hold and the crown sits at (0, 1, 0).
		Program.Command("hold w up 45");
		Program.Command("wait 10");
		Assert.Equal((1500, 1500), (ControlKingArea.p1Time, ControlKingArea.p2Time));
		Assert.Equal("(0.00, 1.00, 0.00)", At("Crown").ToString());
	}

	[Fact]
	public void The2DViewShowsTheScoreAndThe3DViewTheHealthBars()
	{
		// Begin returns to the menu, so a view can be chosen before Play.
		Program.Begin();
		Program.Command("click 2D");
		string shown = Program.Command("click Play");
		Assert.True(Script<Camera>("Main Camera").enabled);
		Assert.False(Script<Camera>("Player1 Camera").enabled || Script<Camera>("Player2 Camera").enabled);
		Assert.Contains("gui Label Player 1: \ngui Label 1500\ngui Label Player 2: \ngui Label 1500\n", shown);
		Program.Command("press m");
		Program.Command("click 3D");
		Program.Command("click Play");
		// Space leaves Player1 at 75, so its front bar is 75 wide next to Player2's full 100 at x
		// 410.
		shown = Program.Command("press space");
		Assert.False(Script<Camera>("Main Camera").enabled);
		Assert.True(Script<Camera>("Player1 Camera").enabled && Script<Camera>("Player2 Camera").enabled);
		Assert.DoesNotContain(Engine.objects, o => (o.name == "ScoreText" || o.name == "MenuText") && o.active);
		Assert.DoesNotContain("Label", shown);
		foreach (string bar in new[] { "Divider (399, 0, 2, 600)", "HealthBarBG (10, 10, 100, 20)", "HealthBarFG (10, 10, 75, 20)", "HealthBarFG (410, 10, 100, 20)" })
			Assert.Contains("gui Texture " + bar, shown);
	}

	[Fact]
	public void SummaryShowsTheMatchAndItsMainMenuLeadsBack()
	{
		// A hit, then a miss after turning, gives 2 shots and 50% accuracy.
		Program.Command("press q");
		Program.Command("hold a 18");
		Program.Command("press q");
		// Player2's timer at 0 ends the match on the next frame. Player2 fired nothing, and its
		// accuracy shows 0%.
		ControlKingArea.p2Time = 0;
		string summary = Program.Command("wait 1");
		foreach (string line in new[] { "Player 1", "0 : Deaths", "2 : Shots Fired", "50% : Accuracy", "Player 2: Winner", "0% : Accuracy" })
			Assert.Contains("gui Label " + line + "\n", summary);
		Program.Command("hover Main Menu");
		Assert.Equal(Color.green, Colour("Main Menu"));
		Program.Command("click Main Menu");
		Assert.Contains(Engine.objects, o => o.name == "Title");
	}

	[Fact]
	public void MInTheLevelGoesBackToTheMenu()
	{
		Program.Command("press m");
		Assert.Contains(Engine.objects, o => o.name == "Title");
	}

	[Fact]
	public void CreatePlayerCopiesItsOwnPlayerAtItsRespawnPoint()
	{
		// Calling playerIsDead directly makes only a Player2 clone, placed at x 8 after one frame.
		Script<CreatePlayer>("CreatePlayer2").playerIsDead();
		Program.Command("wait 1");
		Assert.Equal("(8.00, 0.00, 0.00)", At("Player2(Clone)").ToString());
		Assert.DoesNotContain(Engine.objects, o => o.name == "Player1(Clone)");
	}
}
