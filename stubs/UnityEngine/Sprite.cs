// Stand-in for UnityEngine.Sprite (the engine is not available here): an image with no pixels.
namespace UnityEngine {
	public class Sprite : Object {
	}
}
