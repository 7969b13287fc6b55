// The host loop (not engine API): the part of the Unity player that builds scenes, runs frames
// (life cycle, coroutines, tweens, triggers, gravity, delayed destroys, scene loads) and feeds a
// player's taps, drags and keys. The example program and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static string pendingScene;
		public static bool quit;
		static bool building;
		static int frame;

		// Destroys everything, kept objects too, and loads the scene: a fresh start for a test.
		public static void Start(string scene)
		{
			foreach (GameObject g in objects.ToList()) DestroyNow(g);
			coroutines.Clear();
			doomed.Clear();
			touching.Clear();
			DG.Tweening.DOTween.tweens.Clear();
			pendingScene = null;
			quit = false;
			Input.held = KeyCode.None;
			Load(scene);
		}

		static void Load(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0) { Debug.Log("error: no scene " + name); return; }
			foreach (GameObject g in objects.Where(g => g.transform.parent is null && !g.keepOnLoad).ToList()) DestroyNow(g);
			building = true;
			scenes[index].build();
			building = false;
			Console.WriteLine("scene " + name);
			foreach (GameObject g in objects.ToList())
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
					if (!mb.awoken && !mb.destroyed && g.activeInHierarchy) Awake(mb);
			Starts();
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			mb.Call("Awake", false, null);
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) mb.Call("OnEnable", false, null);
		}

		internal static void Added(Component c)
		{
			if (!(c is MonoBehaviour mb)) return;
			behaviours.Add(mb);
			if (!building && c.gameObject.activeInHierarchy) Awake(mb);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (building) return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (nowActive && !mb.awoken) Awake(mb);
				else if (mb.awoken && mb.enabled) mb.Call(nowActive ? "OnEnable" : "OnDisable", false, null);
			}
			foreach (Transform child in go.transform.Children.ToList())
				if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
		}

		internal static void Destroy(Object obj, float t)
		{
			if (!(obj is null)) doomed.Add((obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				foreach (Transform child in g.transform.Children.ToList()) DestroyNow(child.gameObject);
				foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) Disable(mb);
				foreach (Component c in g.components.ToList()) DestroyNow(c);
				g.transform.parent?.Children.Remove(g.transform);
				objects.Remove(g);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb) { Disable(mb); mb.Call("OnDestroy", false, null); }
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		// OnDisable before a destroy, once: all of an object's scripts get it before any part goes.
		static void Disable(MonoBehaviour mb)
		{
			if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) mb.Call("OnDisable", false, null);
			mb.awoken = false;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e)
			{
				Debug.Log("error: coroutine of " + c.owner.GetType().Name + ": " + e.GetType().Name + ": " + e.Message);
				c.done = true;
				return;
			}
			c.resumeFrame = frame + 1;
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
		}

		// Start runs once before a behaviour's first Update, and before the player's first input on a
		// newly loaded scene.
		static List<MonoBehaviour> Starts()
		{
			behaviours.RemoveAll(b => b.destroyed);
			List<MonoBehaviour> snapshot = behaviours.ToList();
			foreach (MonoBehaviour b in snapshot)
				if (Live(b) && !b.started) { b.started = true; b.Call("Start", false, null); }
			return snapshot;
		}

		static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		public static void Frame()
		{
			frame++;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> snapshot = Starts();
			foreach (MonoBehaviour b in snapshot)
				if (Live(b) && b.started) b.Call("Update", false, null);
			DG.Tweening.DOTween.Step();
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
				else if (!c.done && frame >= c.resumeFrame && Time.time + 1e-4f >= c.resumeAt) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			Physics();
			// A key given by Hold reads as held only in the next Frame's updates and is cleared
			// here, unlike Unity, where GetKey stays true for as long as the key is down.
			Input.held = KeyCode.None;
			foreach (var d in doomed.Where(d => d.at <= Time.time + 1e-4f).ToList())
			{
				doomed.Remove(d);
				DestroyNow(d.obj);
			}
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		static void Physics()
		{
			List<GameObject> live = objects.Where(g => g.activeInHierarchy).ToList();
			foreach (Rigidbody body in live.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null && b.useGravity))
			{
				// Gravity adds 9.81 per second to the fall speed each frame and moves the local
				// position, with nothing to stop the fall, whereas a Unity rigidbody falls in
				// world space and colliders stop it.
				body.fallSpeed += 9.81f * Time.deltaTime;
				body.transform.localPosition -= new Vector3(0, body.fallSpeed * Time.deltaTime, 0);
			}
			List<BoxCollider> boxes = live.SelectMany(g => g.components.OfType<BoxCollider>()).Where(b => b.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			// Any two enabled box colliders whose boxes overlap in x and y trigger each other,
			// with z, rotation, trigger settings and rigidbodies ignored; Unity needs a trigger
			// collider and a rigidbody in the pair.
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
			foreach (var pair in now)
			{
				if (!touching.Contains(pair)) Trigger(pair, "OnTriggerEnter");
				Trigger(pair, "OnTriggerStay");
			}
			foreach (var pair in touching.Where(p => !now.Contains(p))) Trigger(pair, "OnTriggerExit");
			touching = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = Vector3.Scale(a.size, a.transform.lossyScale), sb = Vector3.Scale(b.size, b.transform.lossyScale);
			return Mathf.Abs(pa.x - pb.x) * 2 < Mathf.Abs(sa.x) + Mathf.Abs(sb.x) && Mathf.Abs(pa.y - pb.y) * 2 < Mathf.Abs(sa.y) + Mathf.Abs(sb.y);
		}

		static void Trigger((Collider a, Collider b) pair, string message)
		{
			foreach (var (self, other) in new[] { (pair.a, pair.b), (pair.b, pair.a) })
				if (!self.destroyed && !other.destroyed)
					foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
						if (!mb.destroyed) mb.Call(message, true, other);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !quit; i++) Frame();
		}

		static void Mouse(GameObject go, string message)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
				if (Live(mb)) mb.Call(message, false, null);
		}

		static void Pointer(Vector3 world) => Input.mousePosition = Camera.main ? Camera.main.WorldToScreenPoint(world) : world;

		// A tap: OnMouseDown and OnMouseUp on the object's scripts; a UI Button invokes onClick.
		public static void Tap(GameObject go)
		{
			Pointer(go.transform.position);
			// The scripts get mouse messages whether or not the object has a collider, which Unity
			// needs before it sends them.
			Mouse(go, "OnMouseDown");
			Mouse(go, "OnMouseUp");
			if (go.GetComponent<UI.Button>() is UI.Button b && b.enabled) b.onClick.Invoke();
		}

		// A drag to a world point: OnMouseDown, then OnMouseDrag for half a second of frames with the
		// pointer moving and half a second held at the point, then OnMouseUp.
		public static void Drag(GameObject go, Vector3 to)
		{
			Vector3 from = go.transform.position;
			to.z = from.z;
			Pointer(from);
			Mouse(go, "OnMouseDown");
			for (int i = 1; i <= 30; i++)
			{
				Pointer(Vector3.Lerp(from, to, Mathf.Min(1f, i / 15f)));
				Mouse(go, "OnMouseDrag");
				Frame();
			}
			Mouse(go, "OnMouseUp");
		}

		public static void Hold(KeyCode key) => Input.held = key;

		public static GameObject Find(string name) =>
			objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? objects.FirstOrDefault(g => g.name == name);

		// One line of what the object shows: activity, place, scale, angle and its components' state.
		public static string Show(GameObject go)
		{
			Transform t = go.transform;
			var line = new List<string> { go.name, "active=" + go.activeInHierarchy, "pos=" + t.position, "scale=" + t.localScale,
				"z=" + Mathf.DeltaAngle(0, t.eulerAngles.z).ToString("0.##", CultureInfo.InvariantCulture) };
			Sprite sprite = null;
			if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr)
			{
				line.Add("alpha=" + sr.color.a.ToString("0.##", CultureInfo.InvariantCulture) + " visible=" + sr.enabled);
				sprite = sr.sprite;
			}
			if (go.GetComponent<UI.Image>() is UI.Image img)
			{
				line.Add("alpha=" + img.color.a.ToString("0.##", CultureInfo.InvariantCulture));
				sprite = img.sprite;
			}
			if (sprite != null) line.Add("sprite=" + sprite.rect.width + "x" + sprite.rect.height);
			if (go.GetComponent<tk2dButton>() is tk2dButton button) line.Add("button=" + (button.enabled ? "on" : "off"));
			if (go.GetComponent<tk2dClippedSprite>() is tk2dClippedSprite clip) line.Add("clip=" + clip.ClipRect.width.ToString("0.##", CultureInfo.InvariantCulture));
			if (go.GetComponent<AudioSource>() is AudioSource audio) line.Add("audio=" + (audio.isPlaying ? "playing" : "stopped"));
			if (go.GetComponent<ParticleSystem>() is ParticleSystem ps) line.Add("particles=" + (ps.isPlaying ? "playing" : "stopped"));
			return string.Join(" ", line);
		}
	}
}
