using UnityEngine;

namespace Spine {
	/// <summary>
	/// Implementations must accept a null events list, since callers may pass none and events are
	/// only added when fired.
	/// </summary>
	public interface Timeline {
		/// <summary>
        /// Sets the value(s) for the specified time.
        /// </summary>
        /// <param name="lastTime">The time this timeline was last applied. Some timelines trigger only at specific times rather than every frame.</param>
        /// <param name="events">If any events are fired, they are added to this list. Can be null.</param>
        /// <param name="alpha">0 keeps the current value, 1 sets the new value, between interpolates.</param>
		void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
	}
}
