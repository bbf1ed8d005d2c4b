using System;
using System.Collections.Generic;
using Product.Gameplay;

namespace Zaltarex.Configuration
{
    /// <summary>
    /// A value that a config row can set: the row's cell under the key's name.
    /// </summary>
    [Serializable]
    public abstract class ConfigurableAttribute<T>
    {
        /// <summary>
        /// StaticValue means not configured: the value stays as the inspector set it.
        /// </summary>
        public ConfigAttribute key;

        public T Value { get; set; }

        /// <summary>
        /// A row that overrides changes the value only where its cell holds one; any other row sets
        /// the value, to the default where its cell is missing or empty.
        /// </summary>
        public void Configure(Dictionary<string, string> config, bool isOverride)
        {
            if (key == ConfigAttribute.StaticValue)
            {
                return;
            }

            config.TryGetValue(key.ToString(), out string cell);
            if (string.IsNullOrEmpty(cell))
            {
                if (!isOverride)
                {
                    Value = default;
                }
                return;
            }

            Value = Parse(cell);
        }

        protected abstract T Parse(string cell);
    }
}
