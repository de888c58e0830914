// Stand-in for NGUI's TweenFill as the game uses it: tweens the value of the UIProgressBar on the
// same object from `from` to `to`.
using UnityEngine;

public class TweenFill : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UIProgressBar bar = GetComponent<UIProgressBar>();
		if (bar != null) bar.value = Mathf.Lerp(from, to, factor);
	}
}
