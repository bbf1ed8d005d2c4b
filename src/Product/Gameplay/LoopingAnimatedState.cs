namespace Product.Gameplay
{
    /// <summary>
    /// Loops its animation while the holder is in this state.
    /// </summary>
    public class LoopingAnimatedState<T> : State<T> where T : IStateHolderAnimatable<T>
    {
        public readonly string animation;

        public LoopingAnimatedState(string animation)
        {
            this.animation = animation;
        }

        public override State<T> EnterState(T holder)
        {
            holder.SetAnimation(animation, true);
            return base.EnterState(holder);
        }
    }
}
