// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, coroutines). It keeps the engine's rules that the game's
// scripts rely on and draws nothing; Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object obj, float t = 0f) => Host.Destroy(obj, t);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object =>
			Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault(c => !c.destroyed);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;
		public Transform transform { get; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value == active) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Host.ActiveChanged(this, !was);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) is null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		internal Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();

		/// <summary>
		/// A name containing '/' is not read as a hierarchy path here as it is in Unity; only exact
		/// names match.
		/// </summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public void SendMessage(string methodName) => Send(methodName, false, null);
		public void SendMessage(string methodName, object value) => Send(methodName, true, value);

		void Send(string methodName, bool hasArg, object value)
		{
			bool received = false;
			foreach (var mb in components.OfType<MonoBehaviour>().ToList())
				if (!mb.destroyed && mb.Call(methodName, hasArg, value)) received = true;
			if (!received) Debug.Log("error: SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) mb.Call(value ? "OnEnable" : "OnDisable", false, null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)Method(GetType(), methodName).Invoke(this, null));

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Method(Type t, string n)
		{
			if (!methods.TryGetValue((t, n), out MethodInfo m))
				methods[(t, n)] = m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == n);
			return m;
		}

		// Calls a message method by name; an IEnumerator result runs as a coroutine. Exceptions are
		// logged as the engine's console would and the frame goes on.
		internal bool Call(string methodName, bool hasArg, object value)
		{
			MethodInfo m = Method(GetType(), methodName);
			if (m == null) return false;
			try
			{
				object[] args = m.GetParameters().Length == 0 ? null : new[] { hasArg ? value : null };
				if (m.Invoke(this, args) is IEnumerator routine) StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("error: " + GetType().Name + "." + methodName + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		internal Vector3 lossyScale => parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			// Parent rotation is left out here; Unity also turns the scaled local position by the
			// parent's rotation.
			get => parentTransform is null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform is null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.euler; }
		/// <summary>
		/// Only the z angle counts here; Unity's right follows the full rotation.
		/// </summary>
		public Vector3 right => new Vector3(Mathf.Cos(eulerAngles.z * Mathf.Deg2Rad), Mathf.Sin(eulerAngles.z * Mathf.Deg2Rad), 0f);
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Only direct children with that exact name match, whereas Unity also follows a path
		/// written with '/'.
		/// </summary>
		public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
		internal List<Transform> Children => children;

		/// <summary>
		/// relativeTo is ignored and the angles are simply added to eulerAngles, whereas Unity
		/// composes the rotation in local or world space.
		/// </summary>
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => eulerAngles += eulers;
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Vector3 k = axis.normalized, v = position - point;
			float a = angle * Mathf.Deg2Rad, cos = Mathf.Cos(a), sin = Mathf.Sin(a);
			position = point + v * cos + Vector3.Cross(k, v) * sin + k * (Vector3.Dot(k, v) * (1 - cos));
			eulerAngles += k * angle;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public sealed class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}
