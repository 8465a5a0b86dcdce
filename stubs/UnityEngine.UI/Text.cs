// Stand-in for UnityEngine.UI.Text (the engine is not available here): a label; its text is kept,
// not drawn.
namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text = "";
	}
}
