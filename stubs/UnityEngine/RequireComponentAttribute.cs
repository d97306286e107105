// Stand-in for the Unity engine's RequireComponent attribute: AddComponent adds the required component too.
using System;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponentAttribute : Attribute {
		internal readonly Type required;

		public RequireComponentAttribute(Type requiredComponent) {
			required = requiredComponent;
		}
	}
}
