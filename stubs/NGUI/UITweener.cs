// Stand-in for NGUI's UITweener: the base of the tweens. tweenFactor runs from 0 (from) to 1 (to);
// while the tween is enabled, each Update moves it by Time.unscaledDeltaTime / duration in the
// play direction and applies it. At the end it stops at 0 or 1, disables itself and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	/// Seconds for a whole play from one end to the other.
	public float duration = 1f;

	/// Run, in order, each time a play reaches its end.
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float mFactor;
	private bool mForward = true;

	/// Where the tween is, 0 to 1 (clamped). Setting it applies that point at once.
	public float tweenFactor
	{
		get { return mFactor; }
		set
		{
			mFactor = Mathf.Clamp01(value);
			OnUpdate(mFactor);
		}
	}

	/// Plays from where it is toward 1 (to).
	public void PlayForward()
	{
		mForward = true;
		enabled = true;
	}

	/// Plays from where it is toward 0 (from).
	public void PlayReverse()
	{
		mForward = false;
		enabled = true;
	}

	/// Goes back to the start of the current direction (0 forward, 1 in reverse) and applies it.
	public void ResetToBeginning()
	{
		tweenFactor = mForward ? 0f : 1f;
	}

	public void AddOnFinished(EventDelegate.Callback callback)
	{
		onFinished.Add(new EventDelegate(callback));
	}

	public void RemoveOnFinished(EventDelegate del)
	{
		onFinished.Remove(del);
	}

	protected void Update()
	{
		float step = duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
		float next = mFactor + (mForward ? step : -step);
		bool finished = mForward ? next >= 1f : next <= 0f;
		tweenFactor = next;
		if (!finished) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	/// Applies the tween at the given factor (0 = from, 1 = to).
	protected abstract void OnUpdate(float factor);
}
