namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the rings page of the shop.
	/// </summary>
	public class ShopRings : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			// Both pages share the shop panel: the specials page goes while the rings page shows.
			goPool.Find("ringdrag").SetActiveRecursively(true);
			goPool.Find("specialdrag").SetActiveRecursively(false);
			goPool.FindComponent<UISpecialRingToggle>("SpecialRingToggle").SetState(false);

			UIShopRingListAdapter adapter = goPool.FindComponent<UIShopRingListAdapter>("_UI_Shop");
			adapter.Items = BoxingSqlite.GetInstance().GetScenes();
			adapter.Reset();

			OnExecuteEnd(commander, obj);
		}
	}
}
