namespace Jalrinor.Cs {

	/// <summary>
	/// Shows the specials page of the shop.
	/// </summary>
	public class ShopSpecials : BoxingCommand {

		public override void Execute(Commander commander, object obj) {
			// Both pages share the shop panel: the rings page goes while the specials page shows.
			goPool.Find("specialdrag").SetActiveRecursively(true);
			goPool.Find("ringdrag").SetActiveRecursively(false);
			goPool.FindComponent<UISpecialRingToggle>("SpecialRingToggle").SetState(true);

			UIShopSpecialListAdapter adapter = goPool.FindComponent<UIShopSpecialListAdapter>("_UI_Shop");
			adapter.Items = BoxingSqlite.GetInstance().GetShopSpectials();
			adapter.Reset();

			OnExecuteEnd(commander, obj);
		}
	}
}
