// Stand-in for UnityEngine.UI.Button (the engine is not available here): a UI button; the host
// calls the scripts' public methods that a click would call.
namespace UnityEngine.UI {
	public class Button : MonoBehaviour {
		/// <summary>
		/// The Image on the button's object.
		/// </summary>
		public Image image { get { return GetComponent<Image>(); } }
	}
}
