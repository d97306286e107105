/*
 * Shows a render texture inside an IMGUI window. The window's position and size are converted
 * through ScreenHelper once, in Awake, so later changes to position or size have no effect.
 */
using UnityEngine;
using Jalrinor.Dev;
using Jalrinor.Screens;

public class Thumbnail : MonoBehaviour
{
	public RenderTexture renderTexture;
	public Vector2 position;
	public Vector2 size;
	public int id;

	private Rect windowRect;
	private Rect textureRect;

	private void Awake()
	{
		var posx = ScreenHelper.GetWidth(position.x);
		var posy = ScreenHelper.GetHeight(position.y);
		var sizex = ScreenHelper.GetWidth(size.x);
		var sizey = ScreenHelper.GetHeight(size.y);

		windowRect = new Rect(posx, posy, sizex, sizey);
		// Window contents are laid out relative to the window, so the texture starts at (0, 0) and
		// takes the window's full size.
		textureRect = new Rect(0, 0, sizex, sizey);

		Dev.Log.D("rect:" + windowRect.ToString());
	}

	void OnGUI()
	{
		// Called for every GUI event; id must be unique among the windows drawn at the same time.
		GUI.Window(id, windowRect, DrawThumbnail, "Test");
	}

	private void DrawThumbnail(int what)
	{
		GUI.DrawTexture(textureRect, renderTexture, ScaleMode.ScaleToFit);
	}
}	
