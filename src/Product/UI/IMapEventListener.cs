/*
 * Lets a listener handle a map event and return a bool result for it.
 */
namespace Product.UI {
	public interface IMapEventListener {
		bool ProcessMapEvent(BaseMapEventData eventData);
	}
}
