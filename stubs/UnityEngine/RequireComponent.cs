// Stand-in for UnityEngine.RequireComponent (the engine is not available here): AddComponent adds
// the named component first when the object lacks it.
using System;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent(Type requiredComponent) {
			type = requiredComponent;
		}
	}
}
