using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Customviews
{
    /// <summary>
    /// The screens' bottom action button: its action text, a price with an optional coin, a
    /// separator line above it. The whole bar is the button.
    /// </summary>
    public class BottomButton : LinearLayout
    {
        private readonly View _line;

        public BottomButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public BottomButton(Context context) : this(context, null)
        {
        }

        public BottomButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
            _line = new View(context);
            AddView(_line);
            ActionText = new TextView(context) { Id = Resource.Id.action_text };
            AddView(ActionText);
            PriceText = new TextView(context);
            AddView(PriceText);
            PriceCoin = new TextView(context) { Visibility = ViewStates.Gone };
            AddView(PriceCoin);
        }

        public View ActionButton => this;

        public TextView ActionText { get; }

        public TextView PriceText { get; }

        public TextView PriceCoin { get; }

        public bool EnableButton
        {
            get => Enabled;
            set => Enabled = value;
        }

        public void SetActionButtonClick(EventHandler handler)
        {
            ActionButton.Click += handler;
        }

        public void SetPriceText(string text)
        {
            PriceText.Text = text;
        }

        public void SetVisibilityLine(bool visible)
        {
            _line.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The price shows beside the action only when asked.
        /// </summary>
        public void SetVisibilityButton(bool visible)
        {
            PriceText.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Shows the button's state: a disabled button is dimmed.
        /// </summary>
        public void ActionButtonInvalidate()
        {
            Alpha = EnableButton ? 1f : 0.5f;
        }
    }
}
