// Stand-in for the Unity engine: objects, components and transforms, only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// False for null and for a destroyed object, as Unity's objects test.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		/// <summary>
		/// Takes only a GameObject: a component fails the cast here, while Unity copies that
		/// component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = Copy(source);
			copy.name = source.name + "(Clone)";
			copy.transform.rotation = rotation;
			copy.transform.position = position;
			return copy;
		}

		static GameObject Copy(GameObject source)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components.Where(c => !(c is Transform)))
				copy.components.Add(component.Clone(copy));
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject).transform.parent = copy.transform;
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		/// <summary>
		/// A component fails the cast here, where Unity removes only that component.
		/// </summary>
		public static void Destroy(Object obj, float t) => Engine.Schedule((GameObject)obj, t);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

		public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		// A copy for Instantiate: the fields copied, bound to the new object, Start still to come.
		internal virtual Component Clone(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.destroyed = false;
			if (copy is Behaviour behaviour) behaviour.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 _position;
		Transform _parent;
		/// <summary>
		/// Setting rotation turns no child here, unlike Unity, where children follow it.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Children follow their parent's moves.
		public Vector3 position
		{
			get => _position;
			set
			{
				Vector3 delta = value - _position;
				_position = value;
				foreach (Transform child in children) child.position += delta;
			}
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Transform parent
		{
			get => _parent;
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
			}
		}

		/// <summary>
		/// Only a direct child of that exact name is found, unlike Unity, which also takes a path
		/// such as a/b.
		/// </summary>
		public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName);

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);

		public void Translate(Vector3 translation) => position += rotation * translation;
	}
}
