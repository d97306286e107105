/*
 * Immediate store item that sets the training times coefficient to 2 and adds one to each of the
 * sandbag, reflex bag and squat counts on every use.
 */
using Jalrinor.Stores;
using Jalrinor.Boxing.Stores;

namespace Jalrinor.Boxing.Stores
{
    public class GymVIPA : BoxingImmediateItem
    {
        public GymVIPA() : base() { }

        public override void OnUse(IStore storeHandler)
        {
            BoxingPref.GetInstance().coefTrainingTimes = 2;
            BoxingPref.GetInstance().gymSandbagCount++;
            BoxingPref.GetInstance().gymReflexbagCount++;
            BoxingPref.GetInstance().gymSquatCount++;
        }
    }
}
