/*
 * Parses a float cell with the invariant culture, so "0.25" reads the same on any locale.
 */
using System;
using System.Globalization;

namespace Zaltarex.Configuration
{
    [Serializable]
    public class ConfigurableFloatAttribute : ConfigurableAttribute<float>
    {
        protected override float Parse(string cell)
        {
            return float.Parse(cell, CultureInfo.InvariantCulture);
        }
    }
}
