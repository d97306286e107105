// Stand-in for NGUI's UISprite: a widget showing a named sprite of an atlas; holds what is set.
public class UISprite : UIWidget {
	public UIAtlas atlas;
	public string spriteName;
	public float fillAmount = 1f;
}
