/*
 * A singleton that parses the skills CSV once in Awake and answers level lookups from it;
 * skillsData must be assigned before Awake, and an unknown skill and level pair throws from the
 * dictionary.
 */
using UnityEngine;
using Zaltarex.Utils;

namespace Product.Gameplay
{
    public class SkillsManager : MonoSingleton<SkillsManager>
    {
        /// <summary>
        /// Skills.csv, beside this file.
        /// </summary>
        public TextAsset skillsData;
        private SkillsConfigManager skillsConfig;

        protected override void Awake()
        {
            base.Awake();
            skillsConfig = new SkillsConfigManager(skillsData.text);
        }

        public SkillsConfigManager.SkillConfig GetSkill(SkillType skillType, int level)
        {
            return skillsConfig.GetSkill(skillType, level);
        }
    }
}
