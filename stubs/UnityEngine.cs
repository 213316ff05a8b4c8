// Plain stand-in for the Unity engine (Unity 4's API), not the engine: only the members that src/,
// example/ and tests/ call, doing real arithmetic. Engine plays the host's part that runs the scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class Random {
		private static System.Random rng = new System.Random();

		public static int seed { set { rng = new System.Random(value); } }

		public static int Range (int min, int max) {
			return rng.Next(min, max);
		}

		public static float Range (float min, float max) {
			// Never returns max here, since NextDouble stays below 1, unlike Unity, whose float
			// Range can return max.
			return min + (float)rng.NextDouble() * (max - min);
		}
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 seconds here, unlike Unity, where deltaTime is the time the last frame
		/// took.
		/// </summary>
		public static readonly float deltaTime = 0.02f;
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;

		public void Translate (Vector3 translation) {
			position = position + translation;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.components.OfType<Rigidbody>().FirstOrDefault(); } }
	}

	public class Rigidbody : Component {
		public Vector3 position { get { return transform.position; } }

		public void MovePosition (Vector3 position) {
			// Moves the transform at once here, while Unity applies MovePosition in the next
			// physics step.
			transform.position = position;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class GameObject {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public Transform transform = new Transform();

		public GameObject (string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find (string name) {
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public static class Engine {

		public static void NewScene () {
			GameObject.scene.Clear();
		}

		// One frame: Start once on each new behaviour, then Update on every behaviour.
		public static void Frame () {
			List<MonoBehaviour> behaviours = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours) {
				Call(b, "Update");
			}
		}

		private static void Call (MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, null);
		}
	}
}
