// Stand-in for UnityEngine.RectTransform (the engine is not available here): the transform of a UI
// element.
namespace UnityEngine {
	public class RectTransform : Transform {
	}
}
