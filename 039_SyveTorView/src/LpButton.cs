/*
 * Immutable description of a button: a title, a click callback, and an optional icon and subtitle
 * that default to empty strings. Nothing here invokes ClickAction; it is only stored for a
 * consumer.
 */
using System;
using SyveTor.Core.UI;

namespace SyveTor.View
{
    public class LpButton : LpView
    {
        public string Title { get; }

        public Action ClickAction { get; }
        public string Icon { get; }
        public string SubTitle { get; }

        public LpButton(string title, Action clickAction, string icon = "", string subTitle = "")
        {
            Title = title;
            ClickAction = clickAction;
            Icon = icon;
            SubTitle = subTitle;
        }

    }
}
