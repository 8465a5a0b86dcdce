// Stand-in for UnityEngine.AudioClip (the engine is not available here): a sound with no samples.
namespace UnityEngine {
	public class AudioClip : Object {
	}
}
