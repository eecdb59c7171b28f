// The game's scenes, set up in code as the engine's editor would: objects named and placed, scripts
// attached and inspector values set. 0 is the main menu, 1 the level, 2 the summary.
using System;
using UnityEngine;

public static class Scenes
{
	public static void SetUp(int level)
	{
		if (level == 0)
			Menu();
		else if (level == 1)
			Level();
		else
			Summary();
	}

	/// <summary>The menu's items are texts: each has a renderer for its colour.</summary>
	static void Menu()
	{
		Make("Title", new Vector3(0, 3, 0), typeof(Renderer), typeof(TitleColor));
		Make("Play", new Vector3(0, 2, 0), typeof(Renderer), typeof(TextHover), typeof(LoadLevel1));
		Make("2D", new Vector3(-1, 1, 0), typeof(Renderer), typeof(TextHover), typeof(Level2D));
		Make("3D", new Vector3(1, 1, 0), typeof(Renderer), typeof(TextHover), typeof(Level3D));
		dynamic instructions = Make("Instructions", new Vector3(0, 0, 0), typeof(Renderer), typeof(TextHover), typeof(GoToInstructions));
		instructions.style = new GUIStyle();
		instructions.style2 = new GUIStyle();
		Make("Quit", new Vector3(0, -1, 0), typeof(Renderer), typeof(TextHover), typeof(QuitGame));
		Make("Music", new Vector3(), typeof(Music));
		// M closes the instructions and, through this, reloads the menu (see GoToInstructions).
		Make("ReturnToMenu", new Vector3(), typeof(ReturnToMenu));
	}

	/// <summary>
	/// The players face each other across KingArea. The triggers are on layer 8, which the guns' rays
	/// skip.
	/// </summary>
	static void Level()
	{
		dynamic setup = Make("SetupCamera", new Vector3(), typeof(SetupCamera));
		setup.mainCamera = Make("Main Camera", new Vector3(0, 10, 0), typeof(Camera));
		setup.player1Camera = Player(1, -5, typeof(Player1Move), typeof(Player1Health), typeof(Player1GunFire));
		setup.player2Camera = Player(2, 5, typeof(Player2Move), typeof(Player2Health), typeof(Player2GunFire));
		setup.scoreText = Make("ScoreText", new Vector3(), typeof(DisplayScore)).gameObject;
		setup.menuText = Make("MenuText", new Vector3(), typeof(Renderer)).gameObject;
		setup.divideTexture = new Texture { name = "Divider" };
		dynamic crown = Make("Crown", new Vector3(0, 1, 0), typeof(Renderer), typeof(PlayerHasCrown));
		crown.player1 = GameObject.FindWithTag("Player1");
		crown.player2 = GameObject.FindWithTag("Player2");
		Trigger(Make("KingArea", new Vector3(), typeof(Collider), typeof(ControlKingArea)), 2).crown = crown.gameObject;
		Trigger(Make("HealthPack", new Vector3(0, 0, -5), typeof(Renderer), typeof(Collider), typeof(HealthPack)), 1);
		Make("ReturnToMenu", new Vector3(), typeof(ReturnToMenu));
		foreach (string player in new[] { "Player1", "Player2" })
			Make("Create" + player, new Vector3(), typeof(CreatePlayer)).playerObject = GameObject.FindWithTag(player);
		dynamic lobby = Make("Network", new Vector3(), typeof(Network), typeof(InitNetwork), typeof(NetworkCreatePlayer));
		lobby.playerObject = Prefab("NetworkPlayer");
		lobby.createObject = Make("SpawnPoint", new Vector3(0, 0, 5));
	}

	/// <summary>Player n at x, facing the middle, with its respawn point, gun and camera; returns the camera.</summary>
	static Camera Player(int n, float x, Type move, Type health, Type gun)
	{
		dynamic player = Make("Player" + n, new Vector3(x, 0, 0), typeof(Renderer), move, health);
		GameObject body = player.gameObject;
		body.tag = "Player" + n;
		body.transform.rotation = Quaternion.Euler(0, -90 * Math.Sign(x), 0);
		player.respawnPosition = Make("Respawn" + n, new Vector3(x * 1.6f, 0, 0)).gameObject;
		player.respawnPosition.tag = "Respawn" + n;
		player.playerDeath = Prefab("Death");
		player.healthTextureBG = new Texture { name = "HealthBarBG" };
		player.healthTextureFG = new Texture { name = "HealthBarFG" };
		// Inside the player's collider, so its own rays pass out of it.
		Child(Make("Gun" + n, new Vector3(0, 0, 0.3f), gun), body).projectile = Prefab("Projectile").transform;
		return Child(Make("Player" + n + " Camera", new Vector3(0, 1, -2), typeof(Camera)), body);
	}

	static void Summary()
	{
		Make("Summary", new Vector3(), typeof(DisplayWinScreen));
		Make("Main Menu", new Vector3(0, -3, 0), typeof(Renderer), typeof(MenuScreen));
	}

	/// <summary>Makes the component's collider a trigger of that radius on layer 8.</summary>
	static dynamic Trigger(dynamic component, float radius)
	{
		Collider collider = component.collider;
		collider.isTrigger = true;
		collider.radius = radius;
		collider.gameObject.layer = 8;
		return component;
	}

	/// <summary>The component's object, placed at its position, becomes a child of parent there.</summary>
	static dynamic Child(dynamic component, GameObject parent)
	{
		component.transform.parent = parent.transform;
		return component;
	}

	/// <summary>A placeholder prefab: a blank object, out of the scene, that Instantiate copies in.</summary>
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.AddComponent(typeof(Renderer));
		Engine.objects.Remove(prefab);
		return prefab;
	}

	/// <summary>A new object in the scene with these components; returns the last one added.</summary>
	static dynamic Make(string name, Vector3 position, params Type[] components)
	{
		GameObject made = new GameObject(name);
		made.transform.position = position;
		Component last = made.transform;
		foreach (Type component in components)
			last = made.AddComponent(component);
		return last;
	}
}
