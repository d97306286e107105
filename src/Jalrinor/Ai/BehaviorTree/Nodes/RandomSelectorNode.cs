using UnityEngine;

namespace Jalrinor.Ai.BehaviorTree.Nodes {

	/// <summary>
	/// Picks one child at random, in proportion to the children's weights, and returns its status.
	/// </summary>
	public class RandomSelectorNode : Node {

		private Node[] children;

		public RandomSelectorNode(params Node[] children) {
			this.children = children;
		}

		internal override NodeStatus Tick(RootNode root, IInput input, IOutput output) {
			float total = 0f;
			foreach (Node child in children) {
				total += Mathf.Max(0f, child.Weight);
			}
			if (total <= 0f) {
				return NodeStatus.FAILURE;
			}
			float pick = Random.value * total;
			Node chosen = null;
			foreach (Node child in children) {
				float weight = Mathf.Max(0f, child.Weight);
				if (weight <= 0f) {
					continue;
				}
				chosen = child;
				if (pick < weight) {
					break;
				}
				pick -= weight;
			}
			return chosen.Tick(root, input, output);
		}
	}
}
