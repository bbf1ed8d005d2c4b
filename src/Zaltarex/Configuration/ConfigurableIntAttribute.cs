/*
 * Parses an integer cell with the invariant culture; a cell such as "1.5" throws a
 * FormatException.
 */
using System;
using System.Globalization;

namespace Zaltarex.Configuration
{
    [Serializable]
    public class ConfigurableIntAttribute : ConfigurableAttribute<int>
    {
        protected override int Parse(string cell)
        {
            return int.Parse(cell, CultureInfo.InvariantCulture);
        }
    }
}
