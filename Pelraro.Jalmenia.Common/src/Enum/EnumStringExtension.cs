/*
 * Maps enum members to and from the strings set by EnumExtensionAttribute, using reflection over
 * the enum type's public fields. For members carrying the attribute, GetEnumFromValue reverses
 * ToValueString.
 */
using System;
using System.Reflection;

namespace Pelraro.Jalmenia.Common.Enum
{
    public static class EnumStringExtension
    {
        public static string ToValueString(this System.Enum val)
        {
            // Finds the field named by val.ToString(), so val must be a single defined member. A
            // member without the attribute yields an empty string.
            var attributes = (EnumExtensionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(EnumExtensionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Value : string.Empty;
        }

        public static T GetEnumFromValue<T>(string value) where T : System.Enum
        {
            var fields = typeof(T).GetFields();

            foreach (var identifiedEnum in fields)
            {
                // Members with the attribute match only on its value, others only on their field
                // name. Comparison is ordinal and case-sensitive, the first match wins, and no
                // match throws ArgumentException.
                if (Attribute.GetCustomAttribute(identifiedEnum, typeof(EnumExtensionAttribute)) is EnumExtensionAttribute attribute)
                {
                    if (attribute.Value == value)
                    {
                        return (T)identifiedEnum.GetValue(null);
                    }
                }
                else
                {
                    if (identifiedEnum.Name == value)
                    {
                        return (T)identifiedEnum.GetValue(null);
                    }
                }
            }

            throw new ArgumentException("Not found.", nameof(value));
        }
    }
}
