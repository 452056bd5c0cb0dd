using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Customviews
{
    /// <summary>
    /// The wide action button at the bottom of a card or screen: its text and the tap on it.
    /// </summary>
    public class BottomButton : FrameLayout
    {
        public BottomButton(Context context) : this(context, null) { }

        public BottomButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            ActionText = new TextView(context) { Id = Resource.Id.action_text };
            AddView(ActionText);
        }

        public TextView ActionText { get; }

        public void SetActionButtonClick(EventHandler handler)
        {
            Click += handler;
        }
    }
}
