// Stand-in for the Unity engine: the host side (no Unity API) that holds the scene, plays frames and delivers contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static double time;

		// The live objects, for the host to read.
		public static IReadOnlyList<GameObject> Scene => scene;
		public static readonly List<string> Labels = new List<string>();
		public static string SceneAsked;
		public static bool QuitAsked;

		// A GameObject kept out of the scene, with its children, for Instantiate to copy.
		public static GameObject Prefab(string name, params GameObject[] children)
		{
			GameObject prefab = new GameObject(name);
			foreach (GameObject child in children) child.transform.parent = prefab.transform;
			foreach (GameObject g in Tree(prefab)) scene.Remove(g);
			return prefab;
		}

		public static void Pointer(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);

		public static void Click(int button) => Input.button = button;

		public static void Press(string key) => Input.key = key;

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> live = Components<MonoBehaviour>(scene);
			foreach (MonoBehaviour b in live.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in live) Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in live) Send(b, "Update");
			Labels.Clear();
			foreach (MonoBehaviour b in live) Send(b, "OnGUI");
			foreach (Rigidbody body in Components<Rigidbody>(scene))
			{
				body.transform.position += body.velocity * deltaTime;
				body.velocity = body.velocity * Math.Max(0, 1 - body.drag * deltaTime);
			}
			foreach (GameObject g in destroys.Where(d => d.Value <= time + 1e-5).Select(d => d.Key).ToList())
				if (!g.destroyed) Kill(g);
			Input.button = -1;
			Input.key = null;
		}

		// A contact as the physics delivers it: OnCollisionEnter on both objects, each told the other.
		public static void Collide(GameObject a, GameObject b)
		{
			if (!Touching(a, b)) return;
			Deliver(a, "OnCollisionEnter", new Collision(b));
			Deliver(b, "OnCollisionEnter", new Collision(a));
		}

		public static void TriggerStay(GameObject a, GameObject b) => Trigger(a, b, "OnTriggerStay");

		public static void TriggerExit(GameObject a, GameObject b) => Trigger(a, b, "OnTriggerExit");

		// Empties the scene without OnDestroy calls and forgets the recorded state, for a new run.
		public static void Clear()
		{
			scene.Clear();
			destroys.Clear();
			time = 0;
			Labels.Clear();
			SceneAsked = null;
			QuitAsked = false;
			Physics.ignored.Clear();
			PlayerPrefs.values.Clear();
			Application.loadedLevel = 0;
			Input.mousePosition = new Vector3(0, 0, 0);
			Input.button = -1;
			Input.key = null;
		}

		internal static void Schedule(GameObject g, float seconds)
		{
			if (g.destroyed) return;
			double due = time + seconds;
			if (!destroys.TryGetValue(g, out double earlier) || due < earlier) destroys[g] = due;
		}

		static void Trigger(GameObject a, GameObject b, string message)
		{
			if (!Touching(a, b)) return;
			Deliver(a, message, Colliders(b).FirstOrDefault());
			Deliver(b, message, Colliders(a).FirstOrDefault());
		}

		// Both live, and no IgnoreCollision names a collider of each.
		static bool Touching(GameObject a, GameObject b) =>
			a && b && !Colliders(a).Any(x => Colliders(b).Any(y => Physics.ignored.Contains((x, y))));

		static List<Collider> Colliders(GameObject g) => Components<Collider>(Tree(g));

		// The components of that kind on the objects given.
		internal static List<T> Components<T>(IEnumerable<GameObject> objects) => objects.SelectMany(g => g.components).OfType<T>().ToList();

		static IEnumerable<GameObject> Tree(GameObject g) =>
			new[] { g }.Concat(g.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

		static void Deliver(GameObject g, string message, object argument)
		{
			foreach (MonoBehaviour b in Components<MonoBehaviour>(new[] { g })) Send(b, message, argument);
		}

		static void Kill(GameObject g)
		{
			List<GameObject> tree = Tree(g).ToList();
			g.transform.parent = null;
			foreach (GameObject t in tree)
			{
				scene.Remove(t);
				destroys.Remove(t);
				t.destroyed = true;
				foreach (Component c in t.components) c.destroyed = true;
			}
			foreach (MonoBehaviour b in Components<MonoBehaviour>(tree)) Send(b, "OnDestroy");
		}

		// Unity's messages are found by name, public or not.
		static void Send(MonoBehaviour b, string message, object argument = null)
		{
			if (!messages.TryGetValue((b.GetType(), message), out MethodInfo method))
				messages[(b.GetType(), message)] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { argument };
			method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}
}
