/*
 * Lets a span of text run a given action when it is tapped; with a null action the tap does
 * nothing.
 */
using System;
using Android.Text.Style;
using Android.Views;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public class ActionClickableSpan : ClickableSpan
    {
        private readonly Action _action;

        public ActionClickableSpan(Action action)
        {
            _action = action;
        }

        public override void OnClick(View widget)
        {
            _action?.Invoke();
        }
    }
}
