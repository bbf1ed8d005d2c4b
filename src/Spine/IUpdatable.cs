/*
 * Marks an object that advances itself through a single argument-less Update call.
 */
namespace Spine {
	public interface IUpdatable {
		void Update ();
	}
}
