/*
 * Immediate store item that sets the play reward coefficient to 2. It assigns rather than
 * multiplies, so repeated use keeps it at 2.
 */
using Jalrinor.Stores;
using Jalrinor.Boxing.Stores;

namespace Jalrinor.Boxing.Stores
{
    public class DoubleRewards : BoxingImmediateItem
    {
        public DoubleRewards() : base() { }

        public override void OnUse(IStore storeHandler)
        {
            BoxingPref.GetInstance().coefPlayReward = 2;
        }
    }
}
