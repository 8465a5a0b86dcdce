// Stand-in for UnityEngine.UI.Slider (the engine is not available here): a UI bar; its value is
// kept, not drawn.
namespace UnityEngine.UI {
	public class Slider : MonoBehaviour {
		public float value;
	}
}
