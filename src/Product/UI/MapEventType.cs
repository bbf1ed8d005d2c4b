/*
 * Lists map event kinds, numbered from 0, with UnlockedLevel as the default.
 */
namespace Product.UI {
	public enum MapEventType {
		UnlockedLevel,
		BlockedByWall,
		UnlockedWall,
		BeforeChestUnlocked,
		OnChestUnlocked,
		UnlockedLevelViaRemoteSave
	}
}
