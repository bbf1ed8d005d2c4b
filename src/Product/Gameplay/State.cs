namespace Product.Gameplay
{
    /// <summary>
    /// One state of a holder. Each call returns the state to be in, by default this one.
    /// </summary>
    public abstract class State<T> where T : IStateHolder<T>
    {
        public virtual State<T> EnterState(T holder)
        {
            return this;
        }

        public virtual State<T> OnAnimationComplete(T holder, string animation, int trackIndex)
        {
            return this;
        }

        public virtual State<T> FixedUpdate(T holder)
        {
            return this;
        }
    }
}
