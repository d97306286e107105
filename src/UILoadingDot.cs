using UnityEngine;

/// <summary>
/// ui加载动画后缀
/// </summary>
public class UILoadingDot : MonoBehaviour {
	
	/// <summary>
	/// The loading text.
	/// </summary>
	public UILabel loadingText;

	/// <summary>
	/// The text.
	/// </summary>
	private string text = string.Empty;
	
	/// <summary>
	/// The dot.
	/// </summary>
	private string dot = ".";
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start(){
		// The public field is replaced by the label on this object, so a UILabel must sit on the
		// same GameObject.
		loadingText = GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update(){
        loadingText.text = text;
		
		// Goes 0, 1, 2 once per second, which draws 1 to 3 dots; for example at 7.4s, 7 % 3 = 1
		// gives "..".
		int dotCount = (int)(Time.time) % 3;
		for (int i=0; i<=dotCount; i++)
		{
			loadingText.text += dot;
		}
	}
}
