/*
 * Spine path-constraint position modes; Fixed is 0 and the default.
 */
namespace Spine {
	public enum PositionMode { Fixed, Percent }
}
