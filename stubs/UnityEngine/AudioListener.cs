// Stand-in for UnityEngine.AudioListener (the engine is not available here): the global volume and
// pause of the game's sound.
namespace UnityEngine {
	public class AudioListener : Behaviour {
		public static float volume = 1;
		public static bool pause;
	}
}
