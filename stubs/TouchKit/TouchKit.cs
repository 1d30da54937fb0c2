// Stand-in for the TouchKit library: swipe recognisers fed from Input.touches each frame by a
// hidden object that survives scene loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class TouchKit
{
	private static readonly List<TKSwipeRecognizer> recognizers = new List<TKSwipeRecognizer>();
	private static TouchKitRunner runner;

	public static void addGestureRecognizer(TKSwipeRecognizer recognizer)
	{
		if (runner == null)
		{
			// no runner yet, or it was destroyed with its world: old recognisers go with it
			recognizers.Clear();
			var go = new GameObject("TouchKit");
			UnityEngine.Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<TouchKitRunner>();
		}
		recognizers.Add(recognizer);
	}

	public static void removeAllGestureRecognizers()
	{
		recognizers.Clear();
	}

	internal static void Step()
	{
		var touches = Input.touches;
		foreach (var recognizer in recognizers.ToArray())
		{
			recognizer.Step(touches);
		}
	}
}

public class TKSwipeRecognizer
{
	private class Track
	{
		public Vector2 start;
		public float time;
		public TKGestureRecognizerState state;
	}

	public event Action<TKSwipeRecognizer> gestureRecognizedEvent;
	public TKSwipeDirection completedSwipeDirection;
	private readonly TKSwipeDirection direction;
	private readonly float minimumDistanceCm, timeToSwipe;
	private readonly Dictionary<int, Track> tracks = new Dictionary<int, Track>();

	public TKSwipeRecognizer(TKSwipeDirection direction, float minimumDistanceCm, float timeToSwipe)
	{
		this.direction = direction;
		this.minimumDistanceCm = minimumDistanceCm;
		this.timeToSwipe = timeToSwipe;
	}

	// Each touch is recognised at most once: when it has gone far enough in time, along an allowed direction.
	internal void Step(Touch[] touches)
	{
		foreach (var touch in touches)
		{
			Track track;
			if (touch.phase == TouchPhase.Began || !tracks.TryGetValue(touch.fingerId, out track))
			{
				track = tracks[touch.fingerId] = new Track { start = touch.position, time = Time.time };
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				tracks.Remove(touch.fingerId);
			}
			if (track.state != TKGestureRecognizerState.Possible)
			{
				continue;
			}
			var travel = touch.position - track.start;
			if (Time.time - track.time > timeToSwipe)
			{
				track.state = TKGestureRecognizerState.FailedOrEnded;
			}
			else if (travel.magnitude >= minimumDistanceCm / 2.54f * Screen.dpi)
			{
				var swipe = Math.Abs(travel.x) >= Math.Abs(travel.y)
					? (travel.x > 0 ? TKSwipeDirection.Right : TKSwipeDirection.Left)
					: (travel.y > 0 ? TKSwipeDirection.Up : TKSwipeDirection.Down);
				track.state = TKGestureRecognizerState.FailedOrEnded;
				if ((direction & swipe) != 0)
				{
					track.state = TKGestureRecognizerState.Recognized;
					completedSwipeDirection = swipe;
					gestureRecognizedEvent?.Invoke(this);
				}
			}
		}
	}
}

internal class TouchKitRunner : MonoBehaviour
{
	private void Update()
	{
		TouchKit.Step();
	}
}
