// Stand-in for NGUI's UILabel: a text widget that holds its text.
public class UILabel : UIWidget {
	public string text = "";
}
