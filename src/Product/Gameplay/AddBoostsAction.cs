using System.Collections.Generic;
using Zaltarex.Gameplay;

namespace Product.Gameplay
{
    /// <summary>
    /// Adds its boosts to the player on its object; a skill level's row sets their percent and
    /// turns.
    /// </summary>
    public class AddBoostsAction : EntityAction
    {
        public Player.ConfigurableBoost[] boosts;

        public override void ActivateAction()
        {
            Player player = GetComponent<Player>();
            foreach (Player.ConfigurableBoost boost in boosts)
            {
                player.AddBoost(boost.boost, boost.percent.Value, boost.turns.Value, boost.OnOver);
            }
        }

        // The boosts run out by their turns.
        public override void DisableAction()
        {
        }

        public override void Configure(Dictionary<string, string> config, bool isOverride)
        {
            foreach (Player.ConfigurableBoost boost in boosts)
            {
                boost.Configure(config, isOverride);
            }
        }
    }
}
