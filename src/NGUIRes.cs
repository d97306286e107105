/*
 * Resolves "atlas.sprite" paths; for example, "Atlases/Main.icon" gives atlas "Atlases/Main" and
 * sprite "icon".
 */
using UnityEngine;

using Jalrinor.Res;

public class NGUIRes {
	public static UIAtlas GetAtlas(string spritePath) {
		string[] ss = spritePath.Split('.');
		
		UIAtlas atlas = LoadAtlas(ss[0]);
		
		return atlas;
	}
	
	public static string GetSpriteName(string spritePath) {
		string[] ss = spritePath.Split('.');
		// A path with no dot throws IndexOutOfRangeException here; any text after a second dot is
		// dropped.
		return ss[1];
	}
	
	
	public static UIAtlas LoadAtlas(string atlasPath) {
		GameObject go = ResManager.Load<GameObject>(atlasPath);
		UIAtlas atlas = go.GetComponent<UIAtlas>();
		return atlas;
	}
}
