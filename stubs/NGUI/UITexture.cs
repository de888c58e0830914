// Stand-in for NGUI's UITexture: a widget that shows a whole texture.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;

	/// Sizes the widget to its texture's width and height (nothing to do without a texture).
	public void MakePixelPerfect()
	{
		if (mainTexture == null) return;
		width = mainTexture.width;
		height = mainTexture.height;
	}
}
