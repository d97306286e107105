namespace Jalrinor.Stores
{
	/// <summary>
	/// An item that keeps working after it is bought: the store registers it (and restores it on
	/// the next start) and it listens for what it acts on.
	/// </summary>
	public abstract class ContinuousItem : StoreItem, IContinuous
	{
		public abstract void StartListening(IStore store);

		public override void Buy(StoreListener storeListener, IStore store)
		{
			base.Buy(storeListener, store);
			store.Register(this);
			StartListening(store);
		}
	}
}
