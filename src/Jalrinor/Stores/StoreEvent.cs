using Jalrinor.Events;

namespace Jalrinor.Stores
{
	public class StoreEvent : IEvent
	{
		public StoreEventType storeEventType;

		/// <summary>
		/// The currency, when a balance was short.
		/// </summary>
		public string value;

		/// <summary>
		/// The item (or screen) that wanted it.
		/// </summary>
		public string pid;

		public static void Post(StoreEventType storeEventType)
		{
			StoreEvent storeEvent = new StoreEvent();
			storeEvent.storeEventType = storeEventType;
			EventManager.GetInstance().Post<StoreEvent>(storeEvent);
		}
	}
}
