/*
 * Identifies one menu by its zone id, process id and process type. Equality and hashing both use
 * all three values, so two separately built instances with the same triple are treated as one key
 * in dictionaries and hash sets.
 */
using System;
namespace SyveTor.DigitalOrdering.Model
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

        public bool Equals(MenuIdentificator other)
        {
            return ZoneId == other.ZoneId && ProcessId == other.ProcessId && ProcessType == other.ProcessType;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Instances of different runtime types never compare equal, even when all three values
            // match.
            if (obj.GetType() != GetType()) return false;
            return Equals((MenuIdentificator)obj);
        }

        public override int GetHashCode()
        {
            // Example: zone 1, process 2, type value 0 gives 1*397 = 397, 397 ^ 2 = 399, then
            // 399*397 = 158403 and 158403 ^ 0 = 158403.
            var hashCode = ZoneId;
            hashCode = (hashCode * 397) ^ ProcessId;
            hashCode = (hashCode * 397) ^ (int)ProcessType;
            return hashCode;
        }

        public override string ToString()
        {
            return $"MenuKey=(zoneId: {ZoneId}, processId: {ProcessId}, processType: {ProcessType})";
        }
    }
}
