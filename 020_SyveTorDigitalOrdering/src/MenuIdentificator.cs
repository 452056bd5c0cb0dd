/*
 * Immutable key naming a menu by zone, process and process type, with equality and hashing over
 * all three fields so equal values match as dictionary or set keys.
 */
using SyveTor.DigitalOrdering.Model;
using System;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class MenuIdentificator : IEquatable<MenuIdentificator>
    {
        public int ZoneId { get; }
        public int ProcessId { get; }
        public DoProcessType ProcessType { get; }

        public MenuIdentificator(int zoneId, int processId, DoProcessType processType)
        {
            ZoneId = zoneId;
            ProcessId = processId;
            ProcessType = processType;
        }

        /// <summary>
        /// Compares field by field with no type check, so a subclass passed here matches on its
        /// three values alone.
        /// </summary>
        public bool Equals(MenuIdentificator other)
        {
            if (other is null)
            {
                return false;
            }

            return ZoneId == other.ZoneId &&
                   ProcessId == other.ProcessId &&
                   ProcessType == other.ProcessType;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact runtime type match, so a subclass instance never equals a base instance
            // through this overload.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((MenuIdentificator)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = ZoneId;
                // Multiply by 397 then XOR, wrapping on overflow; zone 1, process 2, type 0 gives
                // 397^2=399, then 399*397^0=158403.
                hashCode = (hashCode * 397) ^ ProcessId;
                hashCode = (hashCode * 397) ^ (int)ProcessType;
                return hashCode;
            }
        }
    }
}
