// Stand-in for UnityEngine.WaitForSeconds (the engine is not available here): a coroutine waits
// this many seconds of game time.
namespace UnityEngine {
	public class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
