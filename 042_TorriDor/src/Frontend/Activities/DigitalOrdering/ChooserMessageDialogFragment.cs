/*
 * Shows a ChooserMessage as a styled chooser dialog with one row per message button and a cancel
 * button. NewInstance stores only the message Id in the arguments bundle. OnCreate resolves that
 * Id through LpBackend.Instance.GetMessageById and dismisses the dialog if no ChooserMessage comes
 * back. The overridden ItemCount, Title, ItemLayoutId and BindItem supply the rows and header text
 * to the base class. Show and ReadyToBeShown implement IMessage, so a message queue can display it
 * through SafeDialogFragment.ShowFragment.
 */
using Android.OS;
using Android.Views;
using SyveTor.Core;
using SyveTor.Core.Messages;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Helpers;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Util;
using SyveTor.Core.Texts;
using System;
using Object = Java.Lang.Object;

namespace Frontend.Activities.DigitalOrdering
{
    public class ChooserMessageDialogFragment : ChooserStyledDialogFragment, IMessage
    {
        /// <summary>
        /// Resolved in OnCreate from the Id in Arguments, and stays null if the lookup fails or
        /// returns another message type.
        /// </summary>
        private ChooserMessage _meessage;
        private const string MessageId = "MessageId";

        public static ChooserMessageDialogFragment NewInstance(ChooserMessage chooserMessage)
        {
            var fragment = new ChooserMessageDialogFragment();
            var bundle = new Bundle();
            // Only the Id goes into the bundle, because Android restores Arguments when it
            // recreates the fragment and the message object itself is fetched again from the
            // backend.
            bundle.PutLong(MessageId, chooserMessage.Id);
            fragment.Arguments = bundle;
            return fragment;
        }

        override public void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var id = Arguments.GetLong(MessageId);
            _meessage = LpBackend.Instance.GetMessageById(id) as ChooserMessage;
            // A missing message or one that is not a ChooserMessage closes the dialog at once.
            // ItemCount and Title fall back to 0 and null in that case.
            if (_meessage == null)
            {
                Dismiss();
            }
        }

        override public void OnCreateDialogView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateDialogView(inflater, container, savedInstanceState);
            // Cancel reports the negative click to the message with true. The null-conditional
            // call does nothing when the lookup failed.
            SetNegativeButton(I18N.CANCEL, (sender, args) => _meessage?.NegativeButtonClicked(true));
        }

        protected override void SetupFontDialogHeader()
        {
            var mediumTypefaceName = FontType.GetByMarkupRepresentation("medium").GetAssetsFileName();
            var notoSansTypefaceMedium = FontsLoader.LoadTypeface(Context, mediumTypefaceName);
            DialogHeader.SetTypeface(notoSansTypefaceMedium, TypefaceStyle.Normal);
            DialogHeader.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.filter_dark_bottom)));
            // GetDimensionPixelSize already returns pixels, so the size is set in Px units to
            // avoid scaling it a second time.
            DialogHeader.SetTextSize(ComplexUnitType.Px, Resources.GetDimensionPixelSize(Resource.Dimension.fragment_chooser_font_size_header_text));
            DialogHeader.SetPadding(0, 0, 0, Resources.GetDimensionPixelSize(Resource.Dimension.fragment_chooser_font_header_padding_bottom));
        }

        protected override int ItemCount => _meessage?.Buttons.Count ?? 0;
        protected override string Title => _meessage?.Text;
        protected override int ItemLayoutId => Resource.Layout.fragment_chooser_item;

        protected override Item BindItem(int position, View view)
        {
            var button = _meessage.Buttons[position];
            // Each row's click runs the Action of the button at the same position in
            // _meessage.Buttons.
            view.Click += (sender, e) => button.Action.Invoke();
            // The image is passed only when the button's ShowImage flag is set. Otherwise the row
            // gets null.
            var image = button.ShowImage ? button.Image : null;
            return new Item(button.Text, "", "", false, image, button.ExtraText);
        }

        public void Show()
        {
            ShowFragment();
        }

        // message doesnt check anything yet
        public bool ReadyToBeShown()
        {
            return true;
        }
    }
}
