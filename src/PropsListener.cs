/// <summary>
/// Told the outcome of a BoxingSqlite purchase.
/// </summary>
public interface PropsListener
{
	void OnBuySuccess();
	void OnBuyFail();
}
