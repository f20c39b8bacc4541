/*
 * Plays the example game under xUnit. Each test resets the shared static state in Start, then
 * advances 20 ms frames with Play and checks the level, debt text, object counts or crosshair
 * colour. Start empties the object list and runs Main with one Jump press, which the tests expect
 * to land in level 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	static void Start() {
		Engine.objs.Clear();
		Engine.quit = false;
		debt.debtTotal = 1495;
		Application.loadedLevel = 0;
		Program.Main(new[] { "Jump" });
	}

	/// <summary>
	/// Runs round(seconds × 50) frames. Starting at .5 keeps a float product just under a whole
	/// number from dropping a frame: Play(1) runs 50 frames and Play(.04f) runs 2.
	/// </summary>
	static void Play(float seconds) {
		for (var frame = .5f; frame < seconds * 50; frame++) Engine.Frame(.02f);
	}

	[Fact]
	public void ManagerStartsEndsAndQuits() {
		Start();
		Assert.Equal(1, Application.loadedLevel);
		Play(1);
		debt.debtTotal = 0;
		Play(.02f);
		Assert.Equal(2, Application.loadedLevel);
		Engine.pressed.Add("Jump");
		Play(.02f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.pressed.Add("Jump");
		Play(.04f);
		Assert.Equal(1, Application.loadedLevel);
		Engine.pressed.Add("Esc");
		Play(.02f);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void GunPaysDebtThatRisesAndBulletsExpire() {
		Start();
		var text = GameObject.Find("Debt").GetComponent<GUIText>();
		Play(1);
		Assert.Equal(4, Engine.objs.Count(g => g.name == "Bullet"));
		Assert.Equal("Debt: 1480", text.text);
		GameObject.Find("Mailbox").tag = "Untagged";
		Play(2);
		Assert.Equal("Debt: 1485", text.text);
		Play(6);
		Assert.Equal(27, Engine.objs.Count(g => g.name == "Bullet"));
	}

	[Fact]
	public void SpawnedAgentsAppearOnTimeAndCircleThePlayer() {
		Start();
		foreach (var agents in new[] { 0, 0, 0, 0, 1, 2, 3, 3, 3, 3, 4, 4, 5, 5, 5, 6, 6, 6, 7, 7, 9 }) {
			Play(1);
			Assert.Equal(agents, Engine.objs.Count(g => g.tag == "Enemy"));
		}
		var first = GameObject.Find("FBI").transform.position;
		Assert.NotEqual(Vector3.forward * -12, first);
		Assert.Equal(12, Vector3.Distance(first, default), 3);
	}

	[Fact]
	public void AgentTouchingPlayerSendsGameToTitle() {
		Start();
		GameObject.Find("Spawn3").transform.position = Vector3.up * .8f;
		Play(4.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ClickShovesCarCrosshairFollowsAndShotAgentExplodes() {
		Start();
		// The camera ray along +z from the origin enters the car (z 4, radius 1) at 4 − √(1 − 16 +
		// 16) = 3. An agent standing at z 2 (radius .5) is entered at 1.5, so once it stands there
		// it is hit first.
		GameObject.Find("Spawn3").transform.position = Vector3.forward * 2;
		var crosshair = GameObject.Find("First Person Controller").GetComponent<GUITexture>();
		var car = GameObject.Find("Car").transform;
		Play(.1f);
		Assert.Equal(Color.white, crosshair.color);
		Engine.pressed.Add("Mouse");
		Play(1);
		Assert.True(car.position.z > 30 && car.position.y > 3);
		Assert.Equal(Color.green, crosshair.color);
		Play(3.1f);
		Assert.Equal(Color.red, crosshair.color);
		Assert.Equal(1, GameObject.Find("FBI").GetComponent<EnemyBehaviour>().health);
		Play(.3f);
		Assert.Null(GameObject.Find("FBI"));
		Assert.NotNull(GameObject.Find("Explosion"));
	}

	[Fact]
	public void CursorLockedInPlayAndFreedByEsc() {
		Start();
		Engine.pressed.Add("Esc");
		Play(.02f);
		Assert.False(Screen.lockCursor);
		Play(.02f);
		Assert.True(Screen.lockCursor);
	}
}
