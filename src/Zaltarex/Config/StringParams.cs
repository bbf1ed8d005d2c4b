/*
 * Names string config parameters; SpecialEvent is 1, after StaticValue.
 */
namespace Zaltarex.Config {
	public enum StringParams {
		StaticValue,
		SpecialEvent
	}
}
