/*
 * Sets only the x of a transform's local scale; the scale is a struct, so the edited copy is
 * written back.
 */
using UnityEngine;

namespace Zaltarex.Utils
{
    public static class MathsUtils
    {
        public static void SetScaleX(Transform transform, float x)
        {
            Vector3 scale = transform.localScale;
            scale.x = x;
            transform.localScale = scale;
        }
    }
}
