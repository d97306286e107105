namespace Jalrinor.Stores
{
	/// <summary>
	/// An item bought once and kept.
	/// </summary>
	public abstract class NonconsumableItem : StoreItem
	{
	}
}
