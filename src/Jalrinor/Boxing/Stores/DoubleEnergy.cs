/*
 * Immediate store item that raises the energy cap to 10 and posts an update event so the UI
 * refreshes its energy display.
 */
using Jalrinor.Stores;
using Jalrinor.Boxing.Stores;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

namespace Jalrinor.Boxing.Stores
{
    public class DoubleEnergy : BoxingImmediateItem
    {
        public DoubleEnergy() : base() { }

        public override void OnUse(IStore storeHandler)
        {
            BoxingPref.GetInstance().energyMax = 10;

            // Only when current energy is exactly 5 is the energy timer restarted from the current
            // Unix time.
            if (BoxingPref.GetInstance().energyCurrent == 5)
            {
                BoxingPref.GetInstance().energyTime = GymAdapter.UnixTimeNow();
            }
            EventManager.GetInstance().Post<BoxingUIHandler.EnergyEvent>(new BoxingUIHandler.EnergyEvent("update"));
        }
    }
}
