/*
 * Declares two haptic pattern enums: Vibration, where most effects come in 100, 66 and 33
 * variants, and IOSVibration, with notification, selection and impact kinds.
 */
using UnityEngine;

namespace Zaltarex.UX
{
    public enum Vibration
    {
        /// <summary>
        /// NONE is set to -1 so that the first real effect, SHARP_CLICK_100, gets 0, and each later
        /// member counts up from there. A triple takes three consecutive numbers, such as 0, 1 and
        /// 2 for SHARP_CLICK. TICK_100 is 24, ALERT1 is 63 and ENGINE4_33 is 123. Inserting or
        /// removing a member shifts the numbers of all members that follow it.
        /// </summary>
        NONE = -1,
        SHARP_CLICK_100,
        SHARP_CLICK_66,
        SHARP_CLICK_33,
        STRONG_CLICK_100,
        STRONG_CLICK_66,
        STRONG_CLICK_33,
        BUMP_100,
        BUMP_66,
        BUMP_33,
        BOUNCE_100,
        BOUNCE_66,
        BOUNCE_33,
        DOUBLE_SHARP_CLICK_100,
        DOUBLE_SHARP_CLICK_66,
        DOUBLE_SHARP_CLICK_33,
        DOUBLE_STRONG_CLICK_100,
        DOUBLE_STRONG_CLICK_66,
        DOUBLE_STRONG_CLICK_33,
        DOUBLE_BUMP_100,
        DOUBLE_BUMP_66,
        DOUBLE_BUMP_33,
        TRIPLE_STRONG_CLICK_100,
        TRIPLE_STRONG_CLICK_66,
        TRIPLE_STRONG_CLICK_33,
        TICK_100,
        TICK_66,
        TICK_33,
        LONG_BUZZ_100,
        LONG_BUZZ_66,
        LONG_BUZZ_33,
        SHORT_BUZZ_100,
        SHORT_BUZZ_66,
        SHORT_BUZZ_33,
        LONG_TRANSITION_RAMP_UP_100,
        LONG_TRANSITION_RAMP_UP_66,
        LONG_TRANSITION_RAMP_UP_33,
        SHORT_TRANSITION_RAMP_UP_100,
        SHORT_TRANSITION_RAMP_UP_66,
        SHORT_TRANSITION_RAMP_UP_33,
        LONG_TRANSITION_RAMP_DOWN_100,
        LONG_TRANSITION_RAMP_DOWN_66,
        LONG_TRANSITION_RAMP_DOWN_33,
        SHORT_TRANSITION_RAMP_DOWN_100,
        SHORT_TRANSITION_RAMP_DOWN_66,
        SHORT_TRANSITION_RAMP_DOWN_33,
        FAST_PULSE_100,
        FAST_PULSE_66,
        FAST_PULSE_33,
        FAST_PULSING_100,
        FAST_PULSING_66,
        FAST_PULSING_33,
        SLOW_PULSE_100,
        SLOW_PULSE_66,
        SLOW_PULSE_33,
        SLOW_PULSING_100,
        SLOW_PULSING_66,
        SLOW_PULSING_33,
        TRANSITION_BUMP_100,
        TRANSITION_BUMP_66,
        TRANSITION_BUMP_33,
        TRANSITION_BOUNCE_100,
        TRANSITION_BOUNCE_66,
        TRANSITION_BOUNCE_33,
        /// <summary>
        /// ALERT, EXPLOSION, WEAPON and TEXTURE come as ten numbered members each, rather than as
        /// strength triples.
        /// </summary>
        ALERT1,
        ALERT2,
        ALERT3,
        ALERT4,
        ALERT5,
        ALERT6,
        ALERT7,
        ALERT8,
        ALERT9,
        ALERT10,
        EXPLOSION1,
        EXPLOSION2,
        EXPLOSION3,
        EXPLOSION4,
        EXPLOSION5,
        EXPLOSION6,
        EXPLOSION7,
        EXPLOSION8,
        EXPLOSION9,
        EXPLOSION10,
        WEAPON1,
        WEAPON2,
        WEAPON3,
        WEAPON4,
        WEAPON5,
        WEAPON6,
        WEAPON7,
        WEAPON8,
        WEAPON9,
        WEAPON10,
        IMPACT_WOOD_100,
        IMPACT_WOOD_66,
        IMPACT_WOOD_33,
        IMPACT_METAL_100,
        IMPACT_METAL_66,
        IMPACT_METAL_33,
        IMPACT_RUBBER_100,
        IMPACT_RUBBER_66,
        IMPACT_RUBBER_33,
        TEXTURE1,
        TEXTURE2,
        TEXTURE3,
        TEXTURE4,
        TEXTURE5,
        TEXTURE6,
        TEXTURE7,
        TEXTURE8,
        TEXTURE9,
        TEXTURE10,
        ENGINE1_100,
        ENGINE1_66,
        ENGINE1_33,
        ENGINE2_100,
        ENGINE2_66,
        ENGINE2_33,
        ENGINE3_100,
        ENGINE3_66,
        ENGINE3_33,
        ENGINE4_100,
        ENGINE4_66,
        ENGINE4_33
    }

    /// <summary>
    /// IOSVibration numbers its seven kinds from SuccessNotification at 0. It has no NONE member,
    /// so its default is SuccessNotification.
    /// </summary>
    public enum IOSVibration
    {
        SuccessNotification,
        WarningNotification,
        ErrorNotification,
        Selection,
        LightImpact,
        MediumImpact,
        HeavyImpact
    }
}
