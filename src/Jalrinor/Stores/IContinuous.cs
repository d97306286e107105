/*
 * ContinuousItem implements this; buying registers it, then StartListening runs.
 */
namespace Jalrinor.Stores
{
	public interface IContinuous
	{
		void StartListening(IStore store);
	}
}
