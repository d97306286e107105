/// <summary>
/// A prefab to load from Resources at path, named name, under the object named parentName.
/// </summary>
public class PrefabInfo {

	public enum MergeType {
		Clone
	}

	public string name;

	public string path;

	public string parentName;

	public MergeType mergeType = MergeType.Clone;
}
