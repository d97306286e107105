using UnityEngine;
using Jalrinor.Components;
using Jalrinor.GameObjects;
using Jalrinor.Res;

/// <summary>
/// Plays short-lived particle prefabs from Resources; isEnable turns them all off.
/// </summary>
public class ParticleManager : MonoBehaviour {

	private static ParticleManager sInstance;

	public bool isEnable = true;

	public static ParticleManager GetInstance() {
		if (sInstance == null) {
			sInstance = ComponentHelper.Get<ParticleManager>(GameObjectHelper.FindOrNew("_ParticleManager"));
		}
		return sInstance;
	}

	/// <summary>
	/// Puts the prefab at path at position and removes it after lifetime seconds.
	/// </summary>
	public void Play(string path, Vector3 position, float lifetime) {
		if (!isEnable) {
			return;
		}
		GameObject particle = ResManager.Instantiate<GameObject>(path);
		if (particle != null) {
			particle.transform.position = position;
			Handler.GetInstance().HandleDelay(delegate(Handler.Message message) {
				Destroy(particle);
			}, lifetime);
		}
	}
}
