// Stand-in for NGUI's TweenAlpha: tweens an alpha from `from` to `to`. Nothing is drawn here, so the
// alpha is kept in `value`.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	/// The alpha now applied, 0 (transparent) to 1 (opaque).
	public float value = 1f;

	protected override void OnUpdate(float factor)
	{
		value = Mathf.Lerp(from, to, factor);
	}
}
