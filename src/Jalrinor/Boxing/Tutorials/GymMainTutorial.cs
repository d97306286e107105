/*
 * Base class for the gym main-screen steps. Each instance caches the shared GameObjectPool in
 * goPool when it is constructed.
 */
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Tutorials;

namespace Jalrinor.Boxing.Tutorials
{
    public abstract class GymMainTutorial : AbsTutorial
    {
        public GameObjectPool goPool;

        public GymMainTutorial()
        {
            goPool = GameObjectPool.GetInstance();
        }
    } 
}
