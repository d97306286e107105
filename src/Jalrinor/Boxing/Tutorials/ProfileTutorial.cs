/*
 * Base class for the profile-screen steps. Each instance caches the shared GameObjectPool in
 * goPool when it is constructed.
 */
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Tutorials;

namespace Jalrinor.Boxing.Tutorials
{
    public abstract class ProfileTutorial : AbsTutorial
    {
        public GameObjectPool goPool;
        public ProfileTutorial() {
            goPool = GameObjectPool.GetInstance();
        }
    }
}
