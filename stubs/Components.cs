// Stand-in for the Unity engine: renderers, text, sound, camera and a plain physics, only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		// Each copy gets a material of its own, as Unity's renderer.material does.
		internal override Component Clone(GameObject owner)
		{
			Renderer copy = (Renderer)base.Clone(owner);
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		// A plain top-down mapping: screen x and y are world x and z, the ray goes straight down.
		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(new Vector3(position.x, transform.position.y, position.y), new Vector3(0, -1, 0));
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float drag;
		public float mass = 1;
		bool sleeping;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
			velocity += force * (mode == ForceMode.Impulse ? 1 : Time.deltaTime) / mass;

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);

		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => AddForce(transform.rotation * force, mode);

		public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddRelativeForce(new Vector3(x, y, z), mode);

		// Pushes the body away from the point, lowered by the upwards modifier, when it is within the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			if (Vector3.Distance(transform.position, explosionPosition) > explosionRadius) return;
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			AddForce((transform.position - from).normalized * explosionForce);
		}

		public bool IsSleeping() => sleeping;

		public void WakeUp() => sleeping = false;
	}

	// A box: the object's position and localScale.
	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		internal Collision(GameObject other) => gameObject = other;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add((collider1, collider2));
			ignored.Add((collider2, collider1));
		}

		// The nearest live collider box that the ray crosses within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (Collider collider in Engine.Components<Collider>(Engine.scene))
			{
				Vector3 c = collider.transform.position, s = collider.transform.localScale;
				float[] center = { c.x, c.y, c.z }, half = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
				float enter = 0, exit = float.MaxValue;
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					float low = center[i] - half[i] - origin[i], high = center[i] + half[i] - origin[i];
					if (direction[i] == 0)
					{
						if (low > 0 || high < 0) exit = -1;
						continue;
					}
					float t1 = low / direction[i], t2 = high / direction[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter <= nearest)
				{
					nearest = enter;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, collider = collider };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
