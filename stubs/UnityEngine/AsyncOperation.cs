// Stand-in for UnityEngine.AsyncOperation (the engine is not available here): a level loading in
// the background; its progress rises over frames, then the level loads and it is done.
namespace UnityEngine {
	public class AsyncOperation : YieldInstruction {
		internal readonly int level;

		internal AsyncOperation(int level) {
			this.level = level;
		}

		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}
}
