namespace Product.Gameplay
{
    /// <summary>
    /// Plays its animation once on entering, and enters the next state when it completes.
    /// </summary>
    public class AnimatedState<T> : State<T> where T : IStateHolderAnimatable<T>
    {
        public readonly string animation;
        private readonly State<T> next;

        public AnimatedState(string animation, State<T> next)
        {
            this.animation = animation;
            this.next = next;
        }

        public override State<T> EnterState(T holder)
        {
            holder.SetAnimation(animation, false);
            return base.EnterState(holder);
        }

        public override State<T> OnAnimationComplete(T holder, string animation, int trackIndex)
        {
            return animation == this.animation ? next.EnterState(holder) : this;
        }
    }
}
