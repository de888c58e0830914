// Stand-in for NGUI's UIDragScrollView: put on an item so that dragging it scrolls its scroll view.
// Here it only keeps which scroll view that is.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
