using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace QuabeVex.IDE.Util
{
    public static class EnumHelper
    {
        /// <summary>
        /// Case-sensitive parse that returns defaultValue instead of throwing on bad input.
        /// </summary>
        public static TEnum TryParse<TEnum>(string actualValue, TEnum defaultValue)
            where TEnum : struct
        {
            return TryParse(actualValue, false, defaultValue);
        }

        public static TEnum TryParseIgnoreCase<TEnum>(string actualValue, TEnum defaultValue)
            where TEnum : struct
        {
            return TryParse(actualValue, true, defaultValue);
        }

        public static TEnum TryParse<TEnum>(string actualValue, bool ignoreCase, TEnum defaultValue)
            where TEnum : struct
        {
            TEnum desiredValue;

            // Null and empty input skip parsing. Enum.TryParse also accepts numeric text and
            // comma-separated names, so "42" yields (TEnum)42 even when no member has that value.
            if (String.IsNullOrEmpty(actualValue) ||
                !Enum.TryParse(actualValue, ignoreCase, out desiredValue))
            {
                return defaultValue;
            }

            return desiredValue;
        }

        /// <summary>
        /// Returns the description (defined by DescriptionAttribute) for the enum value specified
        /// </summary>
        /// <param name="value">The enum value in question</param>
        /// <returns>The corresponding description; otherwise the source enum value as a string</returns>
        public static string GetEnumDescription(this Enum value)
        {
            // Get the type of the enum
            var fi = value.GetType().GetField(value.ToString());

            // try to get the description attribute for the enum value
            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // if we have a description attribute, return the associated description
            if (attributes != null && attributes.Length > 0)
            {
                // Only the first DescriptionAttribute is used.
                return attributes[0].Description;
            }
            // otherwise simply return the enum value converted to a string.
            return value.ToString();
        }
        /// <summary>
        /// Retrieves all values for an enum along with any localised enum value names (as per the EnumValueDisplayNameAttribute).
        /// </summary>
        /// <typeparam name="TEnum">The enum that is being queried.</typeparam>
        /// <returns></returns>
        public static IEnumerable<Tuple<TEnum, string>> GetLocalisedValues<TEnum>() where TEnum : struct
        {
            // Values come in the order Enum.GetValues returns them, sorted by underlying value.
            // The sequence is lazy, so attributes are read only during enumeration.
            var enumValues = Enum.GetValues(typeof(TEnum));

            for (int i = 0; i < enumValues.Length; i++)
            {
                var enumValue = (TEnum)enumValues.GetValue(i);

                yield return new Tuple<TEnum, string>(enumValue, GetLocalisedValue(enumValue));
            }
        }

        /// <summary>
        /// Retrieves the localised string for an enum value.
        /// </summary>
        /// <typeparam name="TEnum">The enum that is being queried.</typeparam>
        /// <param name="enumValue">The enum value to query.</param>
        /// <returns></returns>
        public static string GetLocalisedValue<TEnum>(TEnum enumValue) where TEnum : struct
        {
            var fi = enumValue.GetType().GetField(enumValue.ToString());
            var nameAttribute = fi.GetCustomAttribute<EnumValueDisplayNameAttribute>();
            // Falls back to the member name when the field has no EnumValueDisplayNameAttribute.
            // Any subclass of that abstract attribute is matched.
            return nameAttribute != null ? nameAttribute.DisplayName : enumValue.ToString();
        }
    }
}
