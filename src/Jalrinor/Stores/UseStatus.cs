/*
 * UseStatus has no members; StoreListener.OnUse receives it.
 */
namespace Jalrinor.Stores
{
	public enum UseStatus
	{
	}
}
