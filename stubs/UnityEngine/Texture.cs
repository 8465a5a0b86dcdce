// Stand-in for UnityEngine.Texture (the engine is not available here): an image with no pixels.
namespace UnityEngine {
	public class Texture : Object {
	}
}
