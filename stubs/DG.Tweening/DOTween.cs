// Stand-in for the DOTween library (DG.Tweening): tweens, sequences, eases, DOTween, DOVirtual and
// the shortcut extensions; a hidden object that survives scene loads steps the tweens by
// Time.deltaTime each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease
	{
		Linear,
		InQuad,
		InOutQuad
	}

	public class Tween
	{
		internal UnityEngine.Object target;
		internal float duration, elapsed, at;
		internal bool killed;
		internal Action begin;
		internal Action<float> apply;
		/// <summary>
		/// A new tween eases linearly here, whereas DOTween's default ease type is OutQuad.
		/// </summary>
		private Ease ease = Ease.Linear;
		private TweenCallback onUpdate, onComplete;

		internal Tween(UnityEngine.Object target, float duration)
		{
			this.target = target;
			this.duration = duration;
			DOTween.Add(this);
		}

		public Tween SetEase(Ease ease)
		{
			this.ease = ease;
			return this;
		}

		public Tween OnUpdate(TweenCallback callback)
		{
			onUpdate = callback;
			return this;
		}

		public Tween OnComplete(TweenCallback callback)
		{
			onComplete = callback;
			return this;
		}

		public float Duration()
		{
			return duration;
		}

		// Moves to the given time; at the end the eased value is exactly 1, then the callbacks run.
		internal void Goto(float time)
		{
			if ((object)target != null && target == null)
			{
				killed = true;
			}
			if (killed)
			{
				return;
			}
			begin?.Invoke();
			begin = null;
			elapsed = Math.Min(time, duration);
			var end = elapsed >= duration;
			var t = end ? 1f : elapsed / duration;
			Apply(ease == Ease.InQuad ? t * t : ease == Ease.InOutQuad ? (t < .5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t)) : t);
			if (!killed)
			{
				onUpdate?.Invoke();
			}
			if (end && !killed)
			{
				Complete();
				killed = true;
			}
		}

		protected virtual void Apply(float e)
		{
			apply?.Invoke(e);
		}

		protected virtual void Complete()
		{
			onComplete?.Invoke();
		}
	}

	public class Sequence : Tween
	{
		private readonly List<Tween> inserts = new List<Tween>();
		private readonly List<TweenCallback> callbacks = new List<TweenCallback>();

		internal Sequence() : base(null, 0)
		{
		}

		// The tween then runs inside this sequence only.
		public Sequence Insert(float atPosition, Tween tween)
		{
			DOTween.tweens.Remove(tween);
			tween.at = atPosition;
			inserts.Add(tween);
			duration = Math.Max(duration, atPosition + tween.duration);
			return this;
		}

		/// <summary>
		/// Appended callbacks run only when the whole sequence completes; DOTween places an
		/// appended callback at the sequence's length at the moment of the call, so after a longer
		/// later Insert it fires earlier there.
		/// </summary>
		public Sequence AppendCallback(TweenCallback callback)
		{
			callbacks.Add(callback);
			return this;
		}

		protected override void Apply(float e)
		{
			foreach (var tween in inserts.ToArray())
			{
				if (!killed && elapsed >= tween.at)
				{
					tween.Goto(elapsed - tween.at);
				}
			}
		}

		protected override void Complete()
		{
			foreach (var callback in callbacks.ToArray())
			{
				if (!killed)
				{
					callback();
				}
			}
			if (!killed)
			{
				base.Complete();
			}
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween>();
		private static DOTweenRunner runner;

		internal static void Add(Tween tween)
		{
			if (runner == null)
			{
				// no runner yet, or it was destroyed with its world: old tweens go with it
				tweens.Clear();
				var go = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<DOTweenRunner>();
			}
			tweens.Add(tween);
		}

		internal static void Step(float deltaTime)
		{
			foreach (var tween in tweens.ToArray())
			{
				try
				{
					if (!tween.killed)
					{
						tween.Goto(tween.elapsed + deltaTime);
					}
				}
				catch (Exception e)
				{
					// as DOTween does: an error inside a tween callback is logged and the tween ends
					tween.killed = true;
					Debug.LogException(e);
				}
			}
			tweens.RemoveAll(t => t.killed);
		}

		internal static Tween Make<T>(UnityEngine.Object target, Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
		{
			var start = default(T);
			var tween = new Tween(target, duration);
			tween.begin = () => start = getter();
			tween.apply = e => setter(e >= 1 ? endValue : lerp(start, endValue, e));
			return tween;
		}

		public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration)
		{
			return Make(null, getter, setter, endValue, duration, Mathf.Lerp);
		}

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		public static void KillAll()
		{
			tweens.ForEach(t => t.killed = true);
			tweens.Clear();
		}

		public static void Clear()
		{
			KillAll();
		}

		public static int TotalPlayingTweens()
		{
			return runner == null ? 0 : tweens.Count;
		}
	}

	public static class DOVirtual
	{
		public static Tween DelayedCall(float delay, TweenCallback callback)
		{
			return new Tween(null, delay).OnComplete(callback);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOMove(this Transform transform, Vector3 endValue, float duration)
		{
			return DOTween.Make(transform, () => transform.position, v => transform.position = v, endValue, duration, Vector3.Lerp);
		}

		public static Tween DOScale(this Transform transform, float endValue, float duration)
		{
			return DOTween.Make(transform, () => transform.localScale, v => transform.localScale = v, Vector3.one * endValue, duration, Vector3.Lerp);
		}

		public static Tween DOLocalMoveX(this Transform transform, float endValue, float duration, bool snapping)
		{
			return DOTween.Make(transform, () => transform.localPosition.x, x =>
			{
				var p = transform.localPosition;
				p.x = snapping ? (float)Math.Round(x) : x;
				transform.localPosition = p;
			}, endValue, duration, Mathf.Lerp);
		}

		public static Tween DOFade(this AudioSource source, float endValue, float duration)
		{
			return DOTween.Make(source, () => source.volume, v => source.volume = v, endValue, duration, Mathf.Lerp);
		}

		// Random offsets within strength, dying down when fadeOut; ends where it started.
		public static Tween DOShakePosition(this Camera camera, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
		{
			var transform = camera.transform;
			var start = Vector3.zero;
			var tween = new Tween(transform, duration);
			tween.begin = () => start = transform.position;
			// Here vibrato and randomness are ignored, and a fresh random offset is taken every
			// frame; DOTween uses vibrato for how many shakes happen and randomness for how far
			// each shake's direction may vary.
			tween.apply = e => transform.position = e >= 1 ? start : start + Vector3.Scale(UnityEngine.Random.insideUnitSphere, strength) * (fadeOut ? 1 - e : 1);
			return tween;
		}

		public static void DOKill(this Transform transform)
		{
			DOTween.tweens.RemoveAll(t => ReferenceEquals(t.target, transform) && (t.killed = true));
		}
	}

	internal class DOTweenRunner : MonoBehaviour
	{
		private void Update()
		{
			DOTween.Step(Time.deltaTime);
		}
	}
}
