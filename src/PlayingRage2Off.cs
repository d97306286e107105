using UnityEngine;

/// <summary>
/// Puts the opponent's rage punch icon back to the given sprite.
/// </summary>
public class PlayingRage2Off : BoxingCommand {

	private string spriteName;

	public PlayingRage2Off(string spriteName) {
		this.spriteName = spriteName;
	}

	public override void Execute(Commander commander, object obj) {
		UISprite icon = goPool.FindComponent<UISprite>("ragefire02");
		icon.atlas = NGUIRes.GetAtlas(spriteName);
		icon.spriteName = NGUIRes.GetSpriteName(spriteName);
		icon.transform.localRotation = Quaternion.identity;
		goPool.Find("flame02").SetActiveRecursively(false);
		OnExecuteEnd(commander, obj);
	}
}
