// Stand-in for NGUI's UIStretch: while enabled, each frame gives this object's widget the size of
// the container's widget.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
	public GameObject container;

	protected void Update()
	{
		if (container == null) return;
		UIWidget source = container.GetComponent<UIWidget>();
		UIWidget target = GetComponent<UIWidget>();
		if (source == null || target == null) return;
		target.width = source.width;
		target.height = source.height;
	}
}
