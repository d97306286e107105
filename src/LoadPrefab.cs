/// <summary>
/// Scene params that list prefabs for PrefabHelper to put into the scene.
/// </summary>
public interface LoadPrefab {
	PrefabInfo[] GetPrefabsToLoad();
}
