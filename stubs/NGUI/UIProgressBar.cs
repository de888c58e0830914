// Stand-in for NGUI's UIProgressBar (also the base of its slider): a value from 0 to 1. Setting the
// value runs onChange, with UIProgressBar.current set to this bar during the calls.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	/// The bar whose onChange is running; null outside those calls.
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	private float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			mValue = Mathf.Clamp01(value);
			UIProgressBar previous = current;
			current = this;
			try
			{
				EventDelegate.Execute(onChange);
			}
			finally
			{
				current = previous;
			}
		}
	}
}
