// Stand-in for UnityEngine.HideInInspector (the engine is not available here): marks a field the
// editor would not show; it changes nothing at run time.
using System;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}
}
