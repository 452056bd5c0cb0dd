using System;
using SyveTor.Content.Model;

namespace SyveTor.Core.Model
{
    /// <summary>
    /// A card that sends the guest to a social page (a group to follow, a review to leave): the
    /// link to open and the message shown once it is done.
    /// </summary>
    [Serializable]
    public abstract class SocialFollowingCard : Card
    {
        public string Link { get; set; }

        public string SuccessMessage { get; set; }

        protected SocialFollowingCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl)
            : base(id, version, previewText, sectionId, priority, imageUrl)
        {
        }
    }
}
