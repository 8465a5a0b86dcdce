// Stand-in for UnityEngine.Coroutine (the engine is not available here): a running routine of a
// script, resumed once a frame when what it yielded allows.
using System.Collections;

namespace UnityEngine {
	public class Coroutine : YieldInstruction {
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		int frame;
		float until;
		AsyncOperation operation;
		Coroutine inner;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready {
			get {
				return frame != Engine.frameCount && Time.time >= until && (operation == null || operation.isDone) && (inner == null || inner.done);
			}
		}

		internal void Step() {
			frame = Engine.frameCount;
			if (!routine.MoveNext()) {
				done = true;
				return;
			}
			object current = routine.Current;
			until = current is WaitForSeconds w ? Time.time + w.seconds : 0;
			operation = current as AsyncOperation;
			inner = current as Coroutine;
		}
	}
}
