namespace Jalrinor.Stores
{
	/// <summary>
	/// What a store item may ask of the store: its counts, its price, its bought and used flags,
	/// and the coin (index 0) and buck (index 1) balances.
	/// </summary>
	public interface IStore
	{
		int GetCurrentCount(StoreItem storeItem);
		void Increase(StoreItem storeItem, int count);
		void Decrease(StoreItem storeItem, int count);
		int GetOneCostCount(StoreItem storeItem);
		int GetCostRemaining(StoreItem storeItem);
		bool GetBought(StoreItem storeItem);
		void SetBought(StoreItem storeItem, bool bought);
		bool GetUsed(StoreItem storeItem);
		void SetUsed(StoreItem storeItem, bool used);
		bool CostEnough(StoreItem storeItem);
		void CostDecrease(StoreItem storeItem);
		bool CostEnough(StoreItem storeItem, int costCount);
		void CostDecrease(StoreItem storeItem, int costCount);
		void Register(IContinuous storeItem);
		void Unregister(IContinuous storeItem);
		int GetCurrency(int index);
		void SetCurrency(int index, int count);
		void IncreaseCurrency(int index, int increaseCount);
		void DecreaseCurrency(int index, int decreaseCount);
	}
}
