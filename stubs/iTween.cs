// Stand-in for the iTween tweening plug-in: each tween is an iTween component on the tweened
// object, driven by its Update. Eases run linear; pingPong loops back and forth for ever.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutQuad, easeOutElastic, easeOutBounce, easeInBounce }
	public enum LoopType { pingPong }

	string kind;
	Hashtable args;
	float elapsed, duration;
	bool begun, paused, stopped;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

	public static void Pause(GameObject target)
	{
		foreach (iTween t in target.components.OfType<iTween>()) t.paused = true;
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.components.OfType<iTween>().ToList()) t.End();
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) old.End();
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	void End()
	{
		stopped = true;
		Destroy(this);
	}

	float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

	Vector3 Current
	{
		get => kind == "move" ? (Local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.eulerAngles = value;
			else if (Local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Begin()
	{
		begun = true;
		from = Current;
		// A Transform given as position is not read here, though iTween accepts one; the target
		// then comes from the x, y and z keys.
		to = args["position"] is Vector3 p ? p : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		if (kind == "rotate")
			to = new Vector3(from.x + Mathf.DeltaAngle(from.x, to.x), from.y + Mathf.DeltaAngle(from.y, to.y), from.z + Mathf.DeltaAngle(from.z, to.z));
		duration = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1f) : Number("time", 1f);
	}

	void Update()
	{
		if (paused || stopped) return;
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0f);
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = duration <= 0f ? 1f : (elapsed - delay) / duration;
		if (args["looptype"] is LoopType loop && loop == LoopType.pingPong)
		{
			t = Mathf.Repeat(t, 2f);
			Current = Vector3.Lerp(from, to, t > 1f ? 2f - t : t);
			return;
		}
		if (t < 1f) { Current = Vector3.Lerp(from, to, t); return; }
		Current = to;
		End();
		GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
		// Any oncompleteparams entry is ignored, so the message goes without the argument iTween
		// would pass.
		if (args["oncomplete"] is string message && message != "" && target) target.SendMessage(message);
	}
}
