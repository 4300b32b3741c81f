/*
 * Attaches a string value to an enum member, read back by ToValueString and matched by
 * GetEnumFromValue.
 */
using System;

namespace Pelraro.Jalmenia.Common.Enum
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumExtensionAttribute : Attribute
    {
        public string Value { get; }

        public EnumExtensionAttribute(string value)
        {
            Value = value;
        }
    }
}
