using System;
using Android.Text.Style;
using Android.Views;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// Allows you to do some action if the text has been clicked
    /// </summary>
    public class ActionClickableSpan : ClickableSpan
    {
        /// <summary>
        /// A null action makes a click do nothing.
        /// </summary>
        private Action _action;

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
