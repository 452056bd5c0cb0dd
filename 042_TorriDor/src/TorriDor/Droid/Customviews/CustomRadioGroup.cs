/*
 * Keeps one radio button checked across a vertical list of item views. When each direct child is
 * added, it is searched depth-first for its first radio button. Checking that button unchecks the
 * first radio button of every other direct child.
 */
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Customviews
{
    /// <summary>
    /// A radio group whose radio buttons sit inside item views: checking one unchecks the others.
    /// </summary>
    public class CustomRadioGroup : LinearLayout
    {
        public CustomRadioGroup(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public CustomRadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        public override void OnViewAdded(View child)
        {
            base.OnViewAdded(child);
            // Only a radio button already inside the child when the child is added gets the
            // handler; one placed in the child later is not tracked.
            var radioButton = RadioButtonOf(child);
            if (radioButton != null)
            {
                radioButton.CheckedChange += (sender, args) =>
                {
                    // Unchecking the other buttons raises this event again with IsChecked false,
                    // and returning here stops that from cascading.
                    if (!args.IsChecked)
                    {
                        return;
                    }
                    foreach (var other in Containers().Select(RadioButtonOf).Where(button => button != null && button != radioButton))
                    {
                        other.Checked = false;
                    }
                };
            }
        }

        /// <summary>
        /// The item view whose radio button is checked; null when none is.
        /// </summary>
        public View GetCheckedViewContainer()
        {
            return Containers().FirstOrDefault(child => RadioButtonOf(child)?.Checked == true);
        }

        private System.Collections.Generic.IEnumerable<View> Containers()
        {
            return Enumerable.Range(0, ChildCount).Select(GetChildAt);
        }

        private static RadioButton RadioButtonOf(View view)
        {
            if (view is RadioButton radioButton)
            {
                return radioButton;
            }
            var group = view as ViewGroup;
            // The search runs depth-first in child order, so an item with several radio buttons is
            // represented by its first one only.
            return group == null ? null : Enumerable.Range(0, group.ChildCount).Select(i => RadioButtonOf(group.GetChildAt(i))).FirstOrDefault(button => button != null);
        }
    }
}
