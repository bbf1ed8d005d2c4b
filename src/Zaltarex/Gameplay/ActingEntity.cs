namespace Zaltarex.Gameplay
{
    /// <summary>
    /// The base of the entities that act in the rounds, the player and the enemies.
    /// </summary>
    public class ActingEntity : Entity
    {
    }
}
