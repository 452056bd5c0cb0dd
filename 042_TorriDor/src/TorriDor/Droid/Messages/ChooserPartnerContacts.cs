/*
 * Lists the backend's partner contacts of one contact type as rows of a styled chooser, titled
 * with the first contact's social name; tapping a row opens that contact's URL and closes the
 * dialog. The type travels in the fragment arguments and OnCreate reads it to rebuild the list
 * from the backend whenever the fragment is created.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using SyveTor.Backend.UI.ModuleExtensions;
using SyveTor.Core;
using SyveTor.Partner.Model;
using TorriDor.Droid.Fragments;

namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// The partner's pages of one network to choose from; a tap opens the page.
    /// </summary>
    public class ChooserPartnerContacts : ChooserStyledDialogFragment
    {
        private const string ContactTypeKey = "CONTACT_TYPE";
        private List<PartnerContact> _contacts = new List<PartnerContact>();

        /// <summary>
        /// The type is stored as an int in the arguments so it survives re-creation of the
        /// fragment; OnCreate casts it back.
        /// </summary>
        public static ChooserPartnerContacts NewInstance(PartnerContact.ContactType type)
        {
            var arguments = new Bundle();
            arguments.PutInt(ContactTypeKey, (int)type);
            return new ChooserPartnerContacts { Arguments = arguments };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var type = (PartnerContact.ContactType)Arguments.GetInt(ContactTypeKey);
            _contacts = LpBackend.Instance.PartnerContacts.Where(contact => contact.Type == type).ToList();
        }

        protected override int ItemCount => _contacts.Count;

        /// <summary>
        /// With no contacts of the type, FirstOrDefault gives null, so the title is null.
        /// </summary>
        protected override string Title => _contacts.FirstOrDefault()?.GetSocialNameText();

        protected override int ItemLayoutId => Resource.Layout.chooser_item;

        protected override Item BindItem(int position, View view)
        {
            var contact = _contacts[position];
            view.Click += (sender, args) =>
            {
                LpBackend.Instance.OpenUrl(contact.Url, true, -1, false, contact.GroupId);
                Dismiss();
            };
            // The row shows the contact's own text and icon.
            return new Item(contact.TextToShow, null, contact.GetIcon(), false, null, null);
        }

        public void Show(AppCompatActivity activity) => ShowFragment(activity);
    }
}
