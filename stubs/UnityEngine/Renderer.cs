// Stand-in for UnityEngine.Renderer (the engine is not available here): nothing is rendered; it
// keeps whether it would be.
namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
	}
}
