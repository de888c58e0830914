// Stand-in for NGUI's UIWidget: the common base of the drawn UI elements (UITexture, UISprite,
// UILabel). Here it only keeps the widget's size in pixels, which MakePixelPerfect and UIStretch set.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
}
