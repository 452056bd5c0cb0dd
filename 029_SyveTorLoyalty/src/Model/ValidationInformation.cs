/*
 * Identifies a generated coupon by client coupon id, generation timestamp and server id. Equality
 * compares only ClientCouponId and requires the exact same runtime type. The hash reduces that id
 * modulo int.MaxValue, so equal objects hash alike.
 */
using System;

namespace SyveTor.Loyalty.Model
{
    [Serializable()]
    public class ValidationInformation
    {
        public readonly long ClientCouponId;

        public readonly long GenerationTimestamp;

        public readonly int ServerId;

        public ValidationInformation(long clientCouponId, long generationTimestamp, int serverId)
        {
            ClientCouponId = clientCouponId;
            GenerationTimestamp = generationTimestamp;
            ServerId = serverId;
        }

        public override string ToString()
        {
            return "ValidationInfo {ccid=" + ClientCouponId + ", gts=" + GenerationTimestamp + ", sid=" + ServerId + "}";
        }

        protected bool Equals(ValidationInformation other)
        {
            return ClientCouponId == other.ClientCouponId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ValidationInformation) obj);
        }

        public override int GetHashCode()
        {
            // For example, an id of 2147483648 hashes to 1, and a negative id gives a negative
            // hash because % keeps the sign.
            return (int) (ClientCouponId % int.MaxValue);
        }
    }
}
