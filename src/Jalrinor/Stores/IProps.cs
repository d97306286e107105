using Jalrinor.Excel.Json;

namespace Jalrinor.Stores
{
	/// <summary>
	/// A store item backed by a Props row.
	/// </summary>
	public interface IProps
	{
		Props GetProps();
		void SetProps(Props prop);
	}
}
