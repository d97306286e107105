/*
 * Callback type that receives the parameters a scene was handed.
 */
namespace Jalrinor.Scenes {
	public delegate void OnSceneParam(SceneParam sceneParam);
}
