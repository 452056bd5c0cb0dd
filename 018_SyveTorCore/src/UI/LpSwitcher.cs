/*
 * Holds the data for a labeled on/off switch view: its label, a starting value (false unless
 * given) and a callback taking the new state.
 */
using System;

namespace SyveTor.Core.UI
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
