using SyveTor.Partner.Model;

namespace SyveTor.Backend.UI.ModuleExtensions
{
    /// <summary>
    /// Maps a contact type to a single-character icon glyph used by the contact views.
    /// </summary>
    public static class PartnerExtension
    {
        public static string GetIcon(this PartnerContact partnerContact)
        {
            // Unlisted contact types get an empty string instead of an exception, so callers
            // should be ready for no icon.
            return partnerContact.Type switch
            {
                PartnerContact.ContactType.TelegramBot => "X",
                PartnerContact.ContactType.Instagram => "U",
                PartnerContact.ContactType.Facebook => "T",
                PartnerContact.ContactType.BelmeMex => "V",
                PartnerContact.ContactType.WhatsApp => "a",
                PartnerContact.ContactType.Telephone => "m",
                PartnerContact.ContactType.Email => "n",
                PartnerContact.ContactType.Geopoint => "}",
                _ => string.Empty,
            };
        }
    }
}
