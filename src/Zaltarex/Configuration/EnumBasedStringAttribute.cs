using System;

namespace Zaltarex.Configuration
{
    /// <summary>
    /// Marks a string field whose values are the names of an enum's members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumBasedStringAttribute : Attribute
    {
        public readonly Type enumType;

        public EnumBasedStringAttribute(Type enumType)
        {
            this.enumType = enumType;
        }
    }
}
