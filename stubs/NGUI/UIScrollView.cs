// Stand-in for NGUI's UIScrollView: the scrolled content is this object's transform. The position
// it has when the scroll view starts is its rest position; ResetPosition puts it back there.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	private bool hasStart;
	private Vector3 startPosition;

	protected void Start()
	{
		RecordStart();
	}

	/// Puts the content back where it started (before its first frame, where it is now).
	public void ResetPosition()
	{
		RecordStart();
		transform.localPosition = startPosition;
	}

	private void RecordStart()
	{
		if (hasStart) return;
		hasStart = true;
		startPosition = transform.localPosition;
	}
}
