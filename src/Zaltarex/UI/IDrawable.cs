/*
 * Drawing contract with two bool-returning calls, ShouldDraw and OnDraw, and an AfterDrawnChildren
 * hook.
 */
using UnityEngine;

namespace Zaltarex.UI
{
    public interface IDrawable
    {
        bool ShouldDraw();
        bool OnDraw();
        void AfterDrawnChildren();
    }
}
