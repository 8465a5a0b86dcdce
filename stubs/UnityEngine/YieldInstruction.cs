// Stand-in for UnityEngine.YieldInstruction (the engine is not available here): what a coroutine
// may yield to wait.
namespace UnityEngine {
	public class YieldInstruction {
	}
}
