namespace Jalrinor.Scenes {
	/// <summary>
	/// Parameters handed to a scene through the SceneManager.
	/// </summary>
	public abstract class SceneParam {
	}
}
