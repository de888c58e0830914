// Stand-in for NGUI's UIGrid: lays its active children out in a row, one cell width apart, in
// child order. Setting repositionNow makes the next Update lay them out and clears the flag.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public bool repositionNow;
	public float cellWidth = 200f;

	protected void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	/// Puts the i-th active child at x = i * cellWidth, y = 0 (its z is kept).
	public void Reposition()
	{
		int index = 0;
		foreach (Transform child in transform)
		{
			if (child == null || child.gameObject == null || !child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(index * cellWidth, 0f, child.localPosition.z);
			index++;
		}
	}
}
