using UnityEngine;

namespace Jalrinor.Cs {

	/// <summary>
	/// Puts the player's rage punch icon back to the given sprite.
	/// </summary>
	public class PlayingRage1Off : BoxingCommand {

		private string spriteName;

		public PlayingRage1Off(string spriteName) {
			this.spriteName = spriteName;
		}

		public override void Execute(Commander commander, object obj) {
			// The icon stops spinning and shows the rage punch's own sprite ("atlas.sprite"); the flame goes out.
			UISprite icon = goPool.FindComponent<UISprite>("ragefire01");
			icon.atlas = NGUIRes.GetAtlas(spriteName);
			icon.spriteName = NGUIRes.GetSpriteName(spriteName);
			icon.transform.localRotation = Quaternion.identity;
			goPool.Find("flame01").SetActiveRecursively(false);
			OnExecuteEnd(commander, obj);
		}
	}
}
