namespace Jalrinor.Stores
{
	/// <summary>
	/// An item that takes effect as soon as it is bought.
	/// </summary>
	public abstract class ImmediateItem : StoreItem
	{
		public abstract void OnUse(IStore storeHandler);

		public override void Buy(StoreListener storeListener, IStore store)
		{
			base.Buy(storeListener, store);
			OnUse(store);
		}
	}
}
