// Stand-in for NGUI's UITable: stacks its active children downward in child order, each taking
// its widget's height (rowHeight when it has no widget) plus padding. Setting repositionNow makes
// the next Update lay them out and clears the flag.
using UnityEngine;

public class UITable : MonoBehaviour
{
	public bool repositionNow;
	public float rowHeight = 100f;
	public float padding = 0f;

	protected void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	/// The first active child goes at y = 0, each next one below the one before (x = 0, z kept).
	public void Reposition()
	{
		float y = 0f;
		foreach (Transform child in transform)
		{
			if (child == null || child.gameObject == null || !child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(0f, y, child.localPosition.z);
			UIWidget widget = child.GetComponent<UIWidget>();
			float height = widget != null ? widget.height : rowHeight;
			y -= height + padding;
		}
	}
}
