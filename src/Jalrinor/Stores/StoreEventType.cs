namespace Jalrinor.Stores
{
	/// <summary>
	/// Two meanings under several names each: a balance changed (BuySuccess, BUY_SUCCESS, Success,
	/// PurchaseBack, COINS_DID_CHANGE), or a balance was short (NotEnough, BUY_FAILURE, Coin,
	/// Startting; value names the currency, pid the item). Init: a real-money purchase started.
	/// </summary>
	public enum StoreEventType
	{
		COINS_DID_CHANGE,
		BuySuccess = COINS_DID_CHANGE,
		BUY_SUCCESS = COINS_DID_CHANGE,
		Success = COINS_DID_CHANGE,
		PurchaseBack = COINS_DID_CHANGE,
		Startting,
		NotEnough = Startting,
		BUY_FAILURE = Startting,
		Coin = Startting,
		Init
	}
}
