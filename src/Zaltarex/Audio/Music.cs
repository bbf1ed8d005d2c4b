/*
 * Music modes, with Normal as 0 and the default.
 */
namespace Zaltarex.Audio {
	public enum Music {
		Normal,
		Menu,
		LoopingSound
	}
}
