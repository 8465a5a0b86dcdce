// Stand-in for UnityEngine.Behaviour (the engine is not available here): a component that can be
// switched on and off, with OnEnable and OnDisable.
namespace UnityEngine {
	public class Behaviour : Component {
		bool on = true;
		internal bool awoken;
		internal bool started;

		public bool enabled {
			get { return on; }
			set {
				if (on == value) {
					return;
				}
				on = value;
				if (awoken && gameObject.activeInHierarchy && gameObject.inScene) {
					Engine.Send(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}
}
