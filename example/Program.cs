// The start: one short example that plays the Unity engine's part. It builds a race scene in code,
// drives the player along x at 4 units a second, runs the frames through the stand-in in stubs/
// and prints each position (x, z) once a second of game time.
using UnityEngine;

class Program {

	static GameObject Car<T> (string name, float x, float z) where T : MonoBehaviour, new() {
		GameObject car = new GameObject(name);
		car.transform.position = new Vector3(x, 0, z);
		car.AddComponent<Rigidbody>();
		car.AddComponent<T>();
		return car;
	}

	static void Main () {
		Random.seed = 1;
		GameController.GetInstance().isplayingScene = true;
		GameObject player = new GameObject("player");
		GameObject[] cars = {
			Car<Enemy2>("enemy2", 8, 0.1161659f),
			Car<Enemy2>("enemy2b", 16, 0.3f),
			Car<Enemy4>("enemy4", 16, -0.5235386f),
			Car<EnemyAIForCarRace>("ai", 30, 0.5095677f)
		};
		System.Console.Write("time  player");
		foreach (GameObject car in cars) System.Console.Write(" {0,14}", car.name);
		System.Console.WriteLine();
		for (int frame = 0; frame <= 500; frame++) {
			if (frame % 50 == 0) {
				System.Console.Write("{0,3}s {1,7:F2}", frame / 50, player.transform.position.x);
				foreach (GameObject car in cars) System.Console.Write(" {0,7:F2}{1,7:F2}", car.transform.position.x, car.transform.position.z);
				System.Console.WriteLine();
			}
			player.transform.Translate(new Vector3(4 * Time.deltaTime, 0, 0));
			Engine.Frame();
		}
	}
}
