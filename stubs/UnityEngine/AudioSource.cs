// Stand-in for UnityEngine.AudioSource (the engine is not available here): no sound is made; it
// keeps whether it plays, and the clips played at a point are kept for the host to read.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioSource : Behaviour {
		bool playing;

		public AudioClip clip;

		/// <summary>
		/// Every clip handed to PlayClipAtPoint, null ones too.
		/// </summary>
		public static readonly List<AudioClip> playedAtPoint = new List<AudioClip>();

		public bool isPlaying { get { return playing; } }

		public void Play() {
			playing = true;
		}

		public void Stop() {
			playing = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			playedAtPoint.Add(clip);
		}
	}
}
