using System;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// Lets an action run once per interval: CanUse answers true and starts a new interval only
    /// when the previous one has passed.
    /// </summary>
    public class MultiplyActionPreventer
    {
        private readonly int _intervalMilliseconds;
        private DateTime _lastUse = DateTime.MinValue;

        public MultiplyActionPreventer(int intervalMilliseconds)
        {
            _intervalMilliseconds = intervalMilliseconds;
        }

        public bool CanUse()
        {
            var now = DateTime.UtcNow;
            if ((now - _lastUse).TotalMilliseconds < _intervalMilliseconds)
            {
                return false;
            }

            _lastUse = now;
            return true;
        }
    }
}
