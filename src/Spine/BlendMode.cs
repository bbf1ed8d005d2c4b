/*
 * Lists slot blend modes; normal is 0 and the default.
 */
namespace Spine {
	public enum BlendMode { normal, additive, multiply, screen }
}
