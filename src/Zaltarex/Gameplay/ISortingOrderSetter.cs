/*
 * Exposes a current base sorting order and a setter that takes a new order.
 */
namespace Zaltarex.Gameplay
{
	public interface ISortingOrderSetter
    {
        int CurrentBaseOrder { get; }
        void SetOrder(int sortingOrder);
	}
}
