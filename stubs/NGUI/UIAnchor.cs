// Stand-in for NGUI's UIAnchor: while enabled, each frame keeps this object's transform at the
// container's position.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public GameObject container;

	protected void Update()
	{
		if (container == null) return;
		transform.position = container.transform.position;
	}
}
