using System;
using Newtonsoft.Json.Linq;

namespace SyveTor.Core.Utils
{
    public static class JTokenExtensions
    {
        /// <summary>
        /// The value under the key converted to T (an enum from its name or number); the default
        /// when the key is missing, null or does not convert.
        /// </summary>
        public static T GetObject<T>(this JToken token, string key, T defaultValue = default(T))
        {
            var value = token?[key];
            if (value == null || value.Type == JTokenType.Null)
            {
                return defaultValue;
            }

            try
            {
                return value.ToObject<T>();
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
