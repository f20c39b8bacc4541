// The host's part: builds the levels in code and plays them on the engine stand-in.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Places a new object on the ground plane at (x, 0, z); a collider is added only for a
	/// positive radius, so the default of 0 gives an object that rays and overlap checks never
	/// find.
	/// </summary>
	static GameObject At(string name, float x, float z, float radius = 0) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		if (radius > 0) g.AddComponent<Collider>().radius = radius;
		return g;
	}

	/// <summary>
	/// Builds level 1. Explosion, bullet and FBI are set up only as templates and are dropped from
	/// the engine list at the end, so they neither update nor collide.
	/// </summary>
	public static void Level1() {
		var explosion = At("Explosion", 0, 0);
		var player = At("First Person Controller", 0, 0, .5f);
		player.AddComponent<Camera>();
		player.AddComponent<FPSCenter>();
		player.AddComponent<RayHit>().Crosshair = player.AddComponent<GUITexture>();
		player.AddComponent<playerHealth>().explosion = explosion;
		var bullet = At("Bullet", 0, 0, .1f);
		// Layer 2 makes raycasts skip the bullet, and Instantiate copies the layer to each copy of
		// it.
		bullet.layer = 2;
		bullet.AddComponent<bulletAttack>();
		var gun = player.AddComponent<playerShoot>();
		gun.bullet = bullet.AddComponent<Rigidbody>();
		gun.spawn = player;
		var car = At("Car", 0, 4, 1);
		car.AddComponent<Rigidbody>();
		car.AddComponent<wreckingForce>();
		At("Mailbox", 0, 8, .5f).tag = "Mailbox";
		var debtText = At("Debt", 0, 0);
		debtText.AddComponent<debt>().guiDebt = debtText.AddComponent<GUIText>();
		var fbi = At("FBI", 0, 0, .5f);
		fbi.tag = "Enemy";
		fbi.AddComponent<EnemyBehaviour>().explosion = explosion;
		fbi.AddComponent<MonsterAI>();
		At("Spawn1", 12, 0).AddComponent<Spawn1>().fbi = fbi;
		At("Spawn2", -12, 0).AddComponent<Spawn2>().fbi = fbi;
		At("Spawn3", 0, -12).AddComponent<Spawn3>().fbi = fbi;
		At("Spawn4", 0, 12).AddComponent<Spawn4>().fbi = fbi;
		// Prefabs are only copied by Instantiate.
		Engine.objs.RemoveAll(new[] { explosion, bullet, fbi }.Contains);
	}

	public static void Main(string[] args) {
		// Index 1 builds the level; indices 0 and 2 add nothing, so after loading them only
		// objects marked by DontDestroyOnLoad remain.
		Engine.levels = new Action[] { () => { }, Level1, () => { } };
		new GameObject("Manager").AddComponent<Manager>();
		foreach (var arg in args) {
			// An integer argument runs that many seconds; anything else names buttons joined by
			// '+', e.g. "Jump+Mouse" presses both for a single frame.
			bool press = !int.TryParse(arg, out var seconds);
			if (press) Engine.pressed.UnionWith(arg.Split('+'));
			for (int frame = 1; frame <= (press ? 1 : seconds * 50); frame++) {
				Engine.Frame(.02f);
				// At 50 frames a second, a run of 3 prints after frames 50, 100 and 150; a press
				// prints after its one frame, and a quit prints at once.
				if (!press && frame % 50 > 0 && !Engine.quit) continue;
				var c = GameObject.Find("First Person Controller")?.GetComponent<GUITexture>().color;
				Console.WriteLine($"{Time.time:F2}s level {Application.loadedLevel}, {GameObject.Find("Debt")?.GetComponent<GUIText>().text ?? "-"}, crosshair "
					+ $"{(c == null ? "-" : c == Color.red ? "red" : c == Color.green ? "green" : "white")}, agents {Engine.objs.Count(g => g.tag == "Enemy")}, cursor locked {Screen.lockCursor}");
				if (Engine.quit) return;
			}
		}
	}
}
