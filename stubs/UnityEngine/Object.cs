// Engine stand-in: objects, game objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Stale values set beforehand; the menu must bring the time scale back to 1 and the kill count
	/// to 0.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// A destroyed object tests false and equal to null.
		static bool Alive(Object o) => o is not null && !o.destroyed;
		public static implicit operator bool(Object o) => Alive(o);
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
		public static Object FindObjectOfType(Type type) => Engine.Active().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class ScriptableObject : Object { }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, prefab;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		// A child is active only while its parents are.
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// This only sets the flag, so turning an object off calls no OnDisable in this stub. Unity
		/// calls OnDisable on the object's enabled behaviours when it goes inactive.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was) Engine.Activate(this);
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(string className) => AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));
		Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.Wake(b);
			return c;
		}
		public void SendMessage(string methodName) => Engine.SendAll(this, methodName);

		/// <summary>
		/// In this stub an undefined tag simply finds nothing. Unity throws a UnityException for a
		/// tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(g => g.tag == tag).ToArray();
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Camera camera => GetComponent<Camera>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Camera camera => gameObject.camera;

		// The copy that Instantiate puts on go: the same field values, not yet awake.
		internal Component Copy(GameObject go)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = go;
			if (c is MonoBehaviour b) b.awoken = b.started = false;
			go.components.Add(c);
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			// Disabling calls no OnDisable in this stub. In Unity, setting enabled to false on an
			// active behaviour calls it.
			set
			{
				bool was = on;
				on = value;
				if (value && !was && this is MonoBehaviour b && b.awoken) Engine.Wake(b);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void StartCoroutine(string methodName, object value = null) => Engine.Step(this, Engine.Call(this, methodName, value) as IEnumerator);
		public void Invoke(string methodName, float time) => Engine.Later(time, this, () => Engine.Call(this, methodName));
		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
