/*
 * Carries the answer to a pending card use: its kind, the card id, whether it was accepted, the
 * client timestamp and the error text. Building a response that is not accepted also logs a
 * warning with the card id and cause, as a side effect of construction.
 */
using SyveTor.Core.Logger;

namespace SyveTor.Loyalty.Model
{
    public class PendingResponse
    {
        public readonly PendingType PendginResponseType;
        public readonly int CardId;
        public readonly bool Accepted;
        public readonly long ClientTimeStamp;
        public readonly string ErrorCause;

        public PendingResponse(PendingType pendginResponseType, int cardId, bool accepted, long clientTimeStamp, string errorCause)
        {
            this.PendginResponseType = pendginResponseType;
            this.CardId = cardId;
            this.Accepted = accepted;
            this.ClientTimeStamp = clientTimeStamp;
            this.ErrorCause = errorCause;

            // Accepted responses are built silently; only rejections reach the log.
            if (!Accepted)
            {
                LpLogger.LOG_W("Got not-accepted use response for card " + this.CardId + ". Cause: " + this.ErrorCause);
            }
        }
    }
}
