/*
 * Builds a dialog from a fixed frame. OnCreateView inflates the frame and finds the header, the
 * rows container and the negative button. It then calls OnCreateDialogView, which fills the header
 * from Title and adds ItemCount rows. Each row is inflated from ItemLayoutId, bound by the
 * subclass through BindItem and drawn by the Item that BindItem returns. SetNegativeButton gives
 * the negative button its text, shows it and attaches a handler.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Images.Model;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Helpers;

namespace TorriDor.Droid.Fragments
{
    /// <summary>
    /// A dialog in the chooser style: a header with the title, one row per item (the subclass
    /// inflates each from its item layout and says what the row shows) and, once set, a negative
    /// button below.
    /// </summary>
    public abstract class ChooserStyledDialogFragment : SafeDialogFragment
    {
        private ViewGroup _itemsContainer;
        private Button _negativeButton;

        protected TextView DialogHeader { get; private set; }

        protected abstract int ItemCount { get; }

        protected abstract string Title { get; }

        protected abstract int ItemLayoutId { get; }

        /// <summary>
        /// Sets up the row's own handlers and returns what the row shows.
        /// </summary>
        protected abstract Item BindItem(int position, View view);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // fragment_chooser must contain dialog_header, buttons_container and cancel_button,
            // since the later steps use them without null checks.
            var root = inflater.Inflate(Resource.Layout.fragment_chooser, container, false);
            DialogHeader = root.FindViewById<TextView>(Resource.Id.dialog_header);
            _itemsContainer = root.FindViewById<ViewGroup>(Resource.Id.buttons_container);
            _negativeButton = root.FindViewById<Button>(Resource.Id.cancel_button);
            // This runs before the root is returned, so the rows are in place before the view is
            // shown. An override of OnCreateDialogView that skips the base call gets no header
            // text and no rows.
            OnCreateDialogView(inflater, container, savedInstanceState);
            return root;
        }

        public virtual void OnCreateDialogView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            DialogHeader.Text = Title;
            // A null or empty Title hides the header view.
            DialogHeader.Visibility = string.IsNullOrEmpty(Title) ? ViewStates.Gone : ViewStates.Visible;
            SetupFontDialogHeader();
            // ItemCount is read again on every pass, and position runs from 0 to ItemCount - 1; a
            // count of 0 leaves the container empty.
            for (var position = 0; position < ItemCount; position++)
            {
                // Passing the container with attachToRoot false gives the row layout parameters
                // from its parent, and AddView below attaches it.
                var view = inflater.Inflate(ItemLayoutId, _itemsContainer, false);
                BindItem(position, view).ShowIn(view);
                _itemsContainer.AddView(view);
            }
        }

        protected virtual void SetupFontDialogHeader()
        {
        }

        /// <summary>
        /// Needs OnCreateView to have run first, since the button is found there. Each call adds
        /// one more Click handler, so two calls run both handlers on a tap. The handler gets this
        /// fragment as sender and the negative button's value as the button.
        /// </summary>
        protected void SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            _negativeButton.Text = text;
            _negativeButton.Visibility = ViewStates.Visible;
            _negativeButton.Click += (sender, args) => handler?.Invoke(this, new DialogClickEventArgs((int)DialogButtonType.Negative));
        }

        /// <summary>
        /// What one row shows; a part the row's layout has no view for, or that is empty, is left
        /// out.
        /// </summary>
        public class Item
        {
            public string Title { get; }
            public string Description { get; }
            public string Icon { get; }
            public bool IsSelected { get; }
            public LPImage Image { get; }
            public string ExtraText { get; }

            public Item(string title, string description, string icon, bool isSelected, LPImage image, string extraText)
            {
                Title = title;
                Description = description;
                Icon = icon;
                IsSelected = isSelected;
                Image = image;
                ExtraText = extraText;
            }

            internal void ShowIn(View view)
            {
                SetText(view.FindViewById<TextView>(Resource.Id.title), Title);
                SetText(view.FindViewById<TextView>(Resource.Id.description), Description);
                SetText(view.FindViewById<TextView>(Resource.Id.icon), Icon);
                SetText(view.FindViewById<TextView>(Resource.Id.extra_text), ExtraText);
                var imageView = view.FindViewById<ImageView>(Resource.Id.image);
                if (imageView != null)
                {
                    imageView.Visibility = Image == null ? ViewStates.Gone : ViewStates.Visible;
                    if (Image != null)
                    {
                        AndroidImageLoader.Get(Image, imageView).Show();
                    }
                }

            }

            private static void SetText(TextView textView, string text)
            {
                if (textView == null)
                {
                    return;
                }

                textView.Text = text;
                textView.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
            }
        }
    }
}
