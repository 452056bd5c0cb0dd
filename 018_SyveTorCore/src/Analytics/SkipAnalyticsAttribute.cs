/*
 * Marks a method so AnalyticsAttribute skips it or records argument names only.
 */
using System;
namespace SyveTor.Core.Analytics
{
    public class SkipAnalyticsAttribute : Attribute
    {
        public SkipAnalyticsAttribute()
        {
        }

        public bool ArgumentNamesOnly { get; set; } = false;
    }
}
