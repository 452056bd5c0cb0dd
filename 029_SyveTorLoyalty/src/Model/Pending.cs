/*
 * Holds one card use that is waiting to be confirmed, tagged with its card kind. Instances come
 * only from the four static factories. Each factory fills the fields its kind needs and passes 0
 * for the rest, so a present pending has Amount, Multiplier, Discount and PointsSpent all 0. The
 * class is marked serializable, and every member except Discount is readonly after construction.
 */
using System.Text;

namespace SyveTor.Loyalty.Model
{
    [System.Serializable]
    public class Pending
    {
        public readonly PendingType PendingType;
        public readonly int CardId;
        public readonly int Amount;
        public readonly int Multiplier;
        /// <summary>
        /// Discount is the only member that can change after creation, and only the discount-card
        /// factory gives it a nonzero starting value.
        /// </summary>
        public int Discount { get; set; }
        public readonly int PointsSpent;
        public readonly ValidationInformation ValidationInfo;
        public readonly long UseTimestamp;
        public readonly string QRCode;

        /// <summary>
        /// Amount, Multiplier and PointsSpent stay 0 for this kind.
        /// </summary>
        public static Pending CreateDiscountCardPending(int cardId, int discount, ValidationInformation validationInformation, long timestamp, string  QRCode)
        {
            return new Pending(PendingType.DiscountCard, cardId, 0, 0, discount, validationInformation, timestamp, QRCode, 0);
        }

        public static Pending CreateBonusCardPending(int cardId, int amount, int multiplier, ValidationInformation validationInformation, long timestamp, string QRCode)
        {
            return new Pending(PendingType.BonusCard, cardId, amount, multiplier, 0, validationInformation, timestamp, QRCode, 0);
        }

        /// <summary>
        /// This is the only factory that records points spent; the other three pass 0.
        /// </summary>
        public static Pending CreatePayWithPointsCardPending(int cardId, int amount, int multiplier, ValidationInformation validationInformation, long timestamp, string QRCode, int pointsSpent)
        {
            return new Pending(PendingType.PayWithPointsCard, cardId, amount, multiplier, 0, validationInformation, timestamp, QRCode, pointsSpent);
        }


        /// <summary>
        /// A present use carries no amount, multiplier, discount or points, so all four are 0.
        /// </summary>
        public static Pending CreatePresentPending(int cardId, ValidationInformation validationInformation, long timestamp, string QRCode)
        {
            return new Pending(PendingType.Present, cardId, 0, 0, 0, validationInformation, timestamp, QRCode, 0);
        }

        /// <summary>
        /// The constructor is private so callers must go through a factory, which keeps the kind
        /// matched to the fields that are filled.
        /// </summary>
        private Pending(PendingType pendingType, int cardId, int amount, int multiplier, int discount, ValidationInformation validationInfo, long useTimestamp, string qrCode, int pointsSpent)
        {
            PendingType = pendingType;
            CardId = cardId;
            Amount = amount;
            Multiplier = multiplier;
            Discount = discount;
            ValidationInfo = validationInfo;
            UseTimestamp = useTimestamp;
            QRCode = qrCode;
            PointsSpent = pointsSpent;
        }

        /// <summary>
        /// Builds a multi-line log text that leaves out Discount, QRCode and the other
        /// ValidationInfo fields. ValidationInfo must be non-null here, because its ClientCouponId
        /// is read.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Pending");
            stringBuilder.AppendLine(" - pendingType: " + PendingType.ToString());
            stringBuilder.AppendLine(" - CardId: " + CardId.ToString());
            stringBuilder.AppendLine(" - amount: " + Amount.ToString());
            stringBuilder.AppendLine(" - multiplier: " + Multiplier.ToString());
            stringBuilder.AppendLine(" - UseTimestamp: " + UseTimestamp.ToString());
            stringBuilder.AppendLine(" - pointsSpent: " + PointsSpent.ToString());
            stringBuilder.AppendLine(" - clientCouponId: " + ValidationInfo.ClientCouponId.ToString());
            return stringBuilder.ToString();
        }
    }
}
