using System;
using System.Collections.Generic;

namespace Product.Gameplay
{
    /// <summary>
    /// The rows of the skills data: a CSV headed by ConfigAttribute names, with one row for each
    /// skill and level, from level 0 (no item) up.
    /// </summary>
    public class SkillsConfigManager
    {
        [Serializable]
        public class SkillConfig
        {
            public int manaCost;
            public int duration;
            public int turnsCooldown;
            /// <summary>
            /// The row itself, which configures the skill's actions.
            /// </summary>
            public Dictionary<string, string> config;
        }

        private readonly Dictionary<(SkillType, int), SkillConfig> skills = new Dictionary<(SkillType, int), SkillConfig>();

        public SkillsConfigManager(string csv)
        {
            string[] lines = csv.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            string[] header = lines[0].Split(',');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(',');
                var row = new Dictionary<string, string>();
                for (int column = 0; column < header.Length; column++)
                {
                    row[header[column]] = cells[column];
                }

                var skill = new SkillConfig
                {
                    manaCost = int.Parse(row[nameof(ConfigAttribute.ManaCost)]),
                    duration = int.Parse(row[nameof(ConfigAttribute.Duration)]),
                    turnsCooldown = int.Parse(row[nameof(ConfigAttribute.Cooldown)]),
                    config = row
                };
                skills[(Enum.Parse<SkillType>(row[nameof(ConfigAttribute.Name)]), int.Parse(row[nameof(ConfigAttribute.SkillLevel)]))] = skill;
            }
        }

        public SkillConfig GetSkill(SkillType skillType, int level)
        {
            return skills[(skillType, level)];
        }
    }
}
