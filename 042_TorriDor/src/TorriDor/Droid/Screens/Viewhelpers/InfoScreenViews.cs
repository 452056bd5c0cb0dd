/*
 * Builds the info screen's views on top of the parallax image controller, filling a contacts
 * container with one tappable row per phone, site or contact type. The constructor hides the
 * location button and sets navigation. Callers then use SetLocationButton, SetDescription,
 * SetPartnerPhoneAndSite and SetContacts, and each contact row comes from FillContact. Contacts
 * that share a type collapse into one row whose tap opens a chooser instead of a link.
 */
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Backend.UI.ModuleExtensions;
using SyveTor.Partner.Model;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Messages;
using TorriDor.Droid.Utils.Androidextensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    public class InfoScreenViews : ImageParalaxViewController
    {
        /// <summary>
        /// Hidden in the constructor and made visible only once a click handler is attached.
        /// </summary>
        private readonly View _fabLocation;
        private readonly TextView _aboutApplicationHeader;
        private List<PartnerContact> _contacts;

        protected override void SetCustomIcon()
        {
        }

        public InfoScreenViews(AppCompatActivity activity) : base(activity)
        {
            _fabLocation = FindViewById(Resource.Id.fab_location);
            _fabLocation.Visibility = ViewStates.Gone;
            _aboutApplicationHeader = FindViewById<TextView>(Resource.Id.tv_header_about);
            SetUpNavigationButton(null, null, false, true, null, false);
        }

        /// <summary>
        /// Handlers accumulate, so calling this twice makes one tap run both handlers.
        /// </summary>
        public void SetLocationButton(EventHandler buttonClickEvent)
        {
            _fabLocation.Click += buttonClickEvent;
            _fabLocation.Visibility = ViewStates.Visible;
        }

        public override void SetDescription(string topDescription, string bottomDescription = null)
        {
            base.SetDescription(topDescription, bottomDescription);
            // The about header appears only when there is a bottom description to sit under it.
            _aboutApplicationHeader.Visibility = string.IsNullOrEmpty(bottomDescription) ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Each non-null argument appends one row, so with both null the container gets nothing
        /// from this call.
        /// </summary>
        public void SetPartnerPhoneAndSite(Phone phone, Site site)
        {
            var containerContacts = FindViewById<ViewGroup>(Resource.Id.ll_contacts_container);
            if (phone != null)
            {
                FillContact(delegate { LpBackend.Instance.Frontend.MakeCall(phone.PhoneToCall); }, "J", phone.PhoneToShow, containerContacts);
            }

            if (site != null)
            {
                FillContact(delegate { LpBackend.Instance.OpenUrl(site.Url, true, -1, false, null); }, "W", site.TextToShow, containerContacts);
            }
        }

        private void SetInfoScreenSocialButton(PartnerContact contact, ViewGroup rootView,
            IEnumerable<PartnerContact> multiPages)
        {
            if (contact != null)
            {
                // True when another contact has the same type. The row then shows the social name
                // text, keeps its drawables and opens the chooser for that type instead of the
                // contact's own URL.
                var multiSocialLink = multiPages.Count() > 1;
                FillContact(delegate
                {
                    if (multiSocialLink)
                    {
                        ChooserPartnerContacts.NewInstance(contact.Type).Show(_activity);
                    }
                    else
                    {
                        LpBackend.Instance.OpenUrl(contact.Url, true, -1, false, contact.GroupId);
                    }
                }, contact.GetIcon(),
                    multiSocialLink ? contact.GetSocialNameText() : contact.TextToShow, rootView,
                    multiSocialLink);
                return;
            }

            // A null contact hides the whole contacts container.
            rootView.Visibility = ViewStates.Gone;
        }

        private void FillContact(EventHandler itemOnClick, string iconStr, string titleStr, ViewGroup contactContainer, bool drawableDots = false)
        {
            // The row is inflated without attaching to the container so its click handler and
            // texts are set before AddView adds it.
            var items = LayoutInflater.From(_activity)
                    .Inflate(Resource.Layout.info_screen_contact_item, contactContainer, false);

            items.Click += itemOnClick;
            items.FindViewById<TextView>(Resource.Id.icon_contact).SetIconFontSymbol(iconStr);
            var title = items.FindViewById<TextView>(Resource.Id.icon_contacts_title);
            title.Text = titleStr;

            // Only multi-contact rows keep the compound drawables from the layout; the others have
            // them cleared.
            if (!drawableDots)
            {
                title.SetCompoundDrawables(default(Drawable), default(Drawable), default(Drawable), default(Drawable));
            }
            contactContainer.AddView(items);
        }

        public void SetContacts(List<PartnerContact> contacts)
        {
            _contacts = contacts;
            var teContacts = FindViewById<ViewGroup>(Resource.Id.ll_contacts);
            // An empty list hides the container instead of leaving an empty section.
            if (contacts.Count > 0)
            {
                var contactTypes = new List<PartnerContact.ContactType>();
                // For types A, B, A, the first A contact makes one row with two matches and B
                // makes one row with one match. The second A is skipped, so only two rows result.
                foreach (var contact in contacts)
                {
                    if (!contactTypes.Contains(contact.Type))
                    {
                        var multiPages = contacts.Where(item => item.Type == contact.Type);
                        contactTypes.Add(contact.Type);
                        SetInfoScreenSocialButton(contact, teContacts, multiPages);
                    }
                }
            }
            else
            {
                teContacts.Visibility = ViewStates.Gone;
            }
        }
    }
}
