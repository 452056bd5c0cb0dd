/*
 * Abstracts the clock, supplying current local and UTC time.
 */
using System;
namespace SyveTor.Core.Utils
{
    public interface IDateTime
    {
        DateTime Now { get; }
        DateTime UtcNow { get; }
    }
}
