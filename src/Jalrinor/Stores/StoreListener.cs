/*
 * Receives the outcome of a purchase or use from the store.
 */
namespace Jalrinor.Stores
{
	public interface StoreListener
	{
		void OnBuy(BuyStatus buyStatus);
		void OnUse(UseStatus useStatus);
	}
}
