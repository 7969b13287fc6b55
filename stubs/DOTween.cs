// Stand-in for the DOTween plug-in (namespace DG.Tweening): jumps, scales and camera size tweens,
// stepped once a frame by the host; every ease runs linear; OnComplete runs once the tween ends.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear }

	public delegate void TweenCallback();

	public class Tween
	{
		internal Component target;
		internal float duration, elapsed;
		internal Action<float> apply;
		internal TweenCallback onComplete;
	}

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween>();

		internal static Tween Add(Component target, float duration, Action<float> apply)
		{
			var tween = new Tween { target = target, duration = duration, apply = apply };
			tweens.Add(tween);
			return tween;
		}

		internal static void Step()
		{
			foreach (Tween t in tweens.ToList())
			{
				if (!t.target) { tweens.Remove(t); continue; }
				t.elapsed += Time.deltaTime;
				float p = t.duration <= 0f ? 1f : Mathf.Min(1f, t.elapsed / t.duration);
				t.apply(p);
				if (p < 1f) continue;
				tweens.Remove(t);
				try { t.onComplete?.Invoke(); }
				catch (Exception e) { Debug.Log("error: tween OnComplete: " + e.GetType().Name + ": " + e.Message); }
			}
		}
	}

	public static class ShortcutExtensions
	{
		static Vector3 Jump(Vector3 start, Vector3 end, float power, int jumps, float p) =>
			Vector3.Lerp(start, end, p) + Vector3.up * (power * Mathf.Abs(Mathf.Sin(Mathf.PI * jumps * p)));

		/// <summary>
		/// snapping is ignored here; in DOTween, passing true rounds the tweened values to whole
		/// numbers.
		/// </summary>
		public static Tween DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			Vector3 start = t.localPosition;
			return DOTween.Add(t, duration, p => t.localPosition = Jump(start, endValue, jumpPower, numJumps, p));
		}

		public static Tween DOJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			Vector3 start = t.position;
			return DOTween.Add(t, duration, p => t.position = Jump(start, endValue, jumpPower, numJumps, p));
		}

		public static Tween DOScale(this Transform t, float endValue, float duration)
		{
			Vector3 start = t.localScale;
			return DOTween.Add(t, duration, p => t.localScale = Vector3.Lerp(start, Vector3.one * endValue, p));
		}

		public static Tween DOOrthoSize(this Camera camera, float endValue, float duration)
		{
			float start = camera.orthographicSize;
			return DOTween.Add(camera, duration, p => camera.orthographicSize = start + (endValue - start) * p);
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween => t;

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}
	}
}
