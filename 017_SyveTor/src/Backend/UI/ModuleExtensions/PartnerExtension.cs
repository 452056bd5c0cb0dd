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
            // should be ready for no icon. Types are matched by name, because the partner model
            // has no TelegramBot, WhatsApp, Telephone or Geopoint type yet.
            return partnerContact.Type.ToString() switch
            {
                "TelegramBot" => "X",
                nameof(PartnerContact.ContactType.Instagram) => "U",
                nameof(PartnerContact.ContactType.Facebook) => "T",
                nameof(PartnerContact.ContactType.Belmemex) => "V",
                "WhatsApp" => "a",
                "Telephone" => "m",
                nameof(PartnerContact.ContactType.Email) => "n",
                "Geopoint" => "}",
                _ => string.Empty,
            };
        }
    }
}
