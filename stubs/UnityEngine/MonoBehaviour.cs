// Stand-in for UnityEngine.MonoBehaviour (the engine is not available here): the base of scripts,
// with Invoke and coroutines; the engine calls their message methods by name.
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			Engine.AddInvoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke() {
			Engine.CancelInvokes(this, null);
		}

		public void CancelInvoke(string methodName) {
			Engine.CancelInvokes(this, methodName);
		}

		public Coroutine StartCoroutine(string methodName) {
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		/// <summary>
		/// Runs the routine up to its first yield at once; the engine resumes it after Update.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			var co = new Coroutine(this, routine);
			Engine.coroutines.Add(co);
			co.Step();
			return co;
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}
}
