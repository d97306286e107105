using UnityEngine;
using Jalrinor.Ai.BehaviorTree.Nodes;

namespace Jalrinor.Ai.BehaviorTree {

	/// <summary>
	/// A behaviour tree on a GameObject; the subclass builds rootNode and decides when to tick.
	/// </summary>
	public abstract class AbsBehaviorTree : MonoBehaviour {

		protected RootNode rootNode;

		protected void Update(IInput input, IOutput output) {
			if (rootNode != null) {
				rootNode.Tick(input, output);
			}
		}
	}
}
