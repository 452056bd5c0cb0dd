/*
 * Describes a labeled on/off control whose label and initial value are fixed at construction.
 * CheckedChange is a callback taking a bool and is only stored here.
 */
using System;
using SyveTor.Core.UI;

namespace SyveTor.View
{
    public class LpSwitcher : LpView
    {
        public string Label { get; }
        public bool DefaultValue { get; }
        public Action<bool> CheckedChange { get; }

        public LpSwitcher(string label, Action<bool> checkedChange, bool defaultValue = false)
        {
            Label = label;
            CheckedChange = checkedChange;
            DefaultValue = defaultValue;
        }
    }
}
