/*
 * Carries the outcome of a precheck to its caller: overall success, the ids of rejected items and
 * whether the order time changed.
 */
using System.Collections.Generic;

namespace SyveTor.DigitalOrdering.Model
{
    public class PrecheckResult
    {
        /// <summary>
        /// The list reference is stored as passed, without a copy, and isOrderTimeChange is false
        /// unless given.
        /// </summary>
        public PrecheckResult(bool isPrecheckSuccess, List<string> rejectedItemsIds, bool isOrderTimeChange = false)
        {
            IsPrecheckSuccess = isPrecheckSuccess;
            RejectedItemsIds = rejectedItemsIds;
            IsOrderTimeChange = isOrderTimeChange;
        }

        public bool IsPrecheckSuccess { get; set; }

        public List<string> RejectedItemsIds { get; set; }

        public bool IsOrderTimeChange { get; set; }
    }
}
