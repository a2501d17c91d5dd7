/*
 * Converts loosely typed values, such as database cells or strings, to enums, ints, dates, strings
 * and booleans, and returns a fixed fallback instead of throwing.
 */
using System;

namespace Encore.Utilities
{
    /// <summary>Conversions that fall back to a default instead of throwing.</summary>
    public static class Utility
    {
        public static T EnumTypeTo<T>(string value, T defaultValue) where T : struct
        {
            T result;
            // TryParse also accepts numeric strings, so IsDefined is what rejects "99" unless 99
            // is a named value. Matching of names is case-sensitive.
            return !string.IsNullOrEmpty(value) && Enum.TryParse(value, out result) && Enum.IsDefined(typeof(T), result) ? result : defaultValue;
        }

        public static int GetSafeInt(object value)
        {
            int result;
            // Null and DBNull give 0; other values are parsed as text: "42" gives 42, while "4.2"
            // or a long beyond the int range gives 0.
            return value == null || value is DBNull ? 0 : value is int ? (int)value : int.TryParse(Convert.ToString(value), out result) ? result : 0;
        }

        public static DateTime GetSafeDateTime(object value)
        {
            DateTime result;
            // Null becomes an empty string, which fails to parse and gives DateTime.MinValue.
            return value is DateTime ? (DateTime)value : DateTime.TryParse(Convert.ToString(value), out result) ? result : DateTime.MinValue;
        }

        public static string GetSafeString(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }

        public static bool GetSafeBoolean(object value)
        {
            bool result;
            // "True" and "false" parse in any case; "1", null and other text give false.
            return value is bool ? (bool)value : bool.TryParse(Convert.ToString(value), out result) && result;
        }
    }
}
