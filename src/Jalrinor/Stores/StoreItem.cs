namespace Jalrinor.Stores
{
	/// <summary>
	/// Something the store sells. The store checks the balance and tells the listener; Buy only
	/// charges the price and marks the item bought.
	/// </summary>
	public abstract class StoreItem
	{
		public virtual void Buy(StoreListener storeListener, IStore store)
		{
			store.CostDecrease(this);
			store.SetBought(this, true);
		}
	}
}
