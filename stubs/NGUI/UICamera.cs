// Stand-in for NGUI's UICamera: the UI event camera. Only the object under the pointer is kept;
// the host sets hoveredObject (null when the pointer is over no UI).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;
}
