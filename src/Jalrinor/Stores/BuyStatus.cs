namespace Jalrinor.Stores
{
	/// <summary>
	/// SUCCESS, ok and SUCCESSED are one value: the store reports SUCCESS, listeners test the others.
	/// </summary>
	public enum BuyStatus
	{
		SUCCESS,
		ok = SUCCESS,
		SUCCESSED = SUCCESS,
		FAILURE,
		error_bucks,
		error_coins,
		error_own
	}
}
