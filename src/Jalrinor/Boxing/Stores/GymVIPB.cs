/*
 * Immediate store item that sets the training cost coefficient to 0.5, an assignment that stays
 * 0.5 however often it is used.
 */
using Jalrinor.Stores;
using Jalrinor.Boxing.Stores;

namespace Jalrinor.Boxing.Stores
{
    public class GymVIPB : BoxingImmediateItem
    {
        public GymVIPB() : base() { }

        public override void OnUse(IStore storeHandler)
        {
            BoxingPref.GetInstance().coefTrainingCost = 0.5f;
        }
    }
}
