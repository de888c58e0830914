// Stand-in for NGUI's UISprite: a widget that shows one named sprite of an atlas. Only the name is
// kept; there is no atlas here.
public class UISprite : UIWidget
{
	public string spriteName;
}
