namespace Jalrinor.Ai.BehaviorTree.Nodes {

	/// <summary>
	/// A node of a behaviour tree. Weight is its share when a RandomSelectorNode picks a child.
	/// </summary>
	public abstract class Node {

		public float Weight = 1f;

		internal abstract NodeStatus Tick(RootNode root, IInput input, IOutput output);
	}
}
