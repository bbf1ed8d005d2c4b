/*
 * Base contract for ad providers: initialize, attach and detach event handlers, and react to the
 * app pausing.
 */
namespace Zaltarex.Advertising {
	public interface IAdsProvider {
		void Init();
		void RegisterEvents();
		void UnregisterEvents();
		void OnApplicationPause(bool isPaused);
	}
}
