/*
 * Checks Enemy2 and Enemy4 by building a one-car scene, stepping Engine.Frame by hand and
 * asserting on the car's transform. Scene clears the static scene, reseeds Random and writes both
 * GameController flags, because the one shared GameController instance keeps its flags from test
 * to test. Tests move the car between frames to set its distance from the player at the origin.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static scene. Seed 1 rolls howtogo 1, seed 0 rolls 2.
public class RivalCarTests {

	/// <summary>
	/// The three z values that Enemy2PassedJumpsAheadOntoALane accepts as lanes; lanes[1] is the
	/// start lane in every Enemy2 test.
	/// </summary>
	static readonly float[] lanes = { 0.5095677f, 0.1161659f, -0.5235386f };

	// A fresh scene: the player at the origin and one car at (x, 0, z).
	static Transform Scene<T> (int seed, float x, float z, bool playing = true, bool menu = false) where T : MonoBehaviour, new() {
		Engine.NewScene();
		Random.seed = seed;
		GameController.GetInstance().isplayingScene = playing;
		GameController.GetInstance().ismenuScene = menu;
		new GameObject("player");
		GameObject car = new GameObject("car");
		car.transform.position = new Vector3(x, 0, z);
		car.AddComponent<Rigidbody>();
		car.AddComponent<T>();
		return car.transform;
	}

	[Fact]
	public void Enemy2ClosesInThenDriftsToTheLeftLaneAndDrivesStraight () {
		Transform car = Scene<Enemy2>(1, 8, lanes[1]);
		Engine.Frame();
		// One frame at 2 units per second of game time gives 8 + 2 * 0.02 = 8.04, compared to four
		// decimal places.
		Assert.Equal(8 + 2 * Time.deltaTime, car.position.x, 4);
		Assert.Equal(lanes[1], car.position.z);
		car.position = new Vector3(1, 0, lanes[1]);
		Engine.Frame();
		Assert.True(car.position.z > lanes[1]);
		Assert.Equal(80f, car.rotation.eulerAngles.y);
		for (int i = 0; i < 60; i++) Engine.Frame();
		// After 60 more frames z sits no more than one frame's step at 0.4 units per second, 0.4 *
		// 0.02 = 0.008, above 0.4912196.
		Assert.InRange(car.position.z, 0.4912196f, 0.4912196f + 0.4f * Time.deltaTime);
		Assert.Equal(90f, car.rotation.eulerAngles.y);
	}

	[Fact]
	public void Enemy2PassedJumpsAheadOntoALane () {
		Transform car = Scene<Enemy2>(1, -5, lanes[1]);
		Engine.Frame();
		Assert.InRange(car.position.x, 20, 50);
		Assert.Equal(0f, car.position.y);
		Assert.Contains(car.position.z, lanes);
	}

	[Theory]
	[InlineData(true, true)]
	[InlineData(false, false)]
	public void Enemy2StaysInTheMenuOrWithNoRace (bool playing, bool menu) {
		Transform car = Scene<Enemy2>(1, 1, lanes[1], playing, menu);
		Engine.Frame();
		Assert.Equal(new Vector3(1, 0, lanes[1]), car.position);
	}

	[Fact]
	public void Enemy2RollingTwoMovesOnlyWithinThreeUnits () {
		Transform car = Scene<Enemy2>(0, 10, lanes[1]);
		Engine.Frame();
		Assert.Equal(10f, car.position.x);
		car.position = new Vector3(2, 0, lanes[1]);
		Engine.Frame();
		Assert.Equal(2 + 2 * Time.deltaTime, car.position.x, 4);
	}

	[Fact]
	public void Enemy4PushesForwardOnlyNearThePlayerAndNeverJumps () {
		Transform car = Scene<Enemy4>(1, 1, 0);
		Engine.Frame();
		Assert.Equal(1 + 3 * Time.deltaTime, car.position.x, 4);
		car.position = new Vector3(-5, 0, 0);
		Engine.Frame();
		Assert.Equal(-5f, car.position.x);
	}
}
