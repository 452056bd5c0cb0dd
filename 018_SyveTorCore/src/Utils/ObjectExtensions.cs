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
    }
}
