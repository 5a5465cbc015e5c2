// Stand-in for the NGUI widget kit, which can't be had here: the widgets that src reads and
// writes, as scripts on game objects. Nothing is drawn; the host prints the labels.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public string text = "";
	public Font trueTypeFont;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UITexture : UIWidget
{
}
