// Stand-in for NGUI's UILabel: a text widget. It keeps its text and whether the gradient is applied.
public class UILabel : UIWidget
{
	public string text = string.Empty;
	public bool applyGradient = true;
}
