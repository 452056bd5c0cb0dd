using System.Collections.Generic;
using System.Linq;

namespace SyveTor.Core.Utils
{
    public static class ObjectExtensions
    {
        public static T Cast<T>(this object value)
        {
            return (T)value;
        }

        /// <summary>
        /// True for null and for an empty sequence (an empty string too).
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> values)
        {
            return values == null || !values.Any();
        }
    
        /// <summary>
        /// Personal data for a log: the first and last characters, the rest masked.
        /// </summary>
        public static string GetMaskedValue(this string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= 2)
            {
                return new string('*', value?.Length ?? 0);
            }

            return value[0] + new string('*', value.Length - 2) + value[value.Length - 1];
        }

        public static string LimitLength(this string value, int maxLength)
        {
            return value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        /// <summary>
        /// The value and the other joined by a comma ("Main Street, 5"); the value alone when the
        /// other is empty.
        /// </summary>
        public static string AddWithComma(this string value, string other)
        {
            return string.IsNullOrWhiteSpace(other) ? value : value + ", " + other;
        }

        public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = new TValue();
                dictionary[key] = value;
            }

            return value;
        }

        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }
    }
}
