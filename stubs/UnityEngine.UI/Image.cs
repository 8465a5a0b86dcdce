// Stand-in for UnityEngine.UI.Image (the engine is not available here): a UI picture; its sprite is
// kept, not drawn.
namespace UnityEngine.UI {
	[RequireComponent(typeof(RectTransform))]
	public class Image : MonoBehaviour {
		public Sprite sprite;

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}
}
