namespace Product.Gameplay
{
    /// <summary>
    /// One state of a holder. Each call returns the state to be in, by default this one.
    /// </summary>
    public abstract class State<T> where T : IStateHolder<T>
    {
        /// <summary>
        /// Sets the holder's state to this one, so a switch takes effect where the result is
        /// dropped.
        /// </summary>
        public virtual State<T> EnterState(T holder)
        {
            holder.state = this;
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
