/*
 * Names float config parameters, including base values and slopes for save-me chances; StaticValue
 * is 0.
 */
namespace Zaltarex.Config {
	public enum FloatParams {
		StaticValue,
		CoinsMultiplier,
		FreeSaveMeChanceBaseValue,
		FreeSaveMeChanceSlope,
		GemsSaveMeChanceBaseValue,
		GemsSaveMeChanceSlope,
	}
}
