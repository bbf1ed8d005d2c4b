/*
 * The self-referencing constraint types state as State<T> of the implementing holder's own type.
 */
using UnityEngine;
using Spine;

namespace Product.Gameplay
{
    public interface IStateHolder<T> where T : IStateHolder<T>
    {
        State<T> state { get; set; }
        string name { get; }

    }
}
