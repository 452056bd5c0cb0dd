/*
 * Counter field for a PlusMinusField: a number shown as text between a minus and a plus button.
 * The counter starts at 1 when the view is built, the minus button stops at 1 and the plus button
 * has no upper limit. The text itself holds the state, and GetAnswer parses it back into an
 * integer and stores it on the field.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Helpers;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Not a NativeFormView, so it keeps its field in _field and provides its own GetField.
    /// </summary>
    public class FormNumberPicker : LinearLayout, IFormProxy
    {
        private PlusMinusField _field;

        private TextView _valueView;

        private TextView _descriptionView;

        public FormNumberPicker(Context context, PlusMinusField field) : base(context)
        {
            _field = field;
            Init(context);
        }

        private void Init(Context context)
        {
            // The layout is attached to this view as it is inflated, so no AddView follows.
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormNumberPicker, this, true);
            _valueView = view.FindViewById<TextView>(Resource.Id.ValueViewTextView);
            _descriptionView = view.FindViewById<TextView>(Resource.Id.DescriptionTextView);
            // Any answer the field already holds is not shown; the counter starts again at 1.
            _valueView.Text = "1";
            _descriptionView.Text = _field.Title;

            var increaseArrowView = view.FindViewById<TextView>(Resource.Id.increaseValueView);
            var decreaseArrowView = view.FindViewById<TextView>(Resource.Id.decreaseValueView);
            // Both buttons use an icon font loaded by file name, with a minus and a plus sign as
            // their text.
            var typeface  = FontsLoader.LoadTypeface(context, "icon_fonts.ttf");
            decreaseArrowView.SetTypeface(typeface, TypefaceStyle.Normal);
            increaseArrowView.SetTypeface(typeface, TypefaceStyle.Normal);
            decreaseArrowView.Text = "-";
            increaseArrowView.Text = "+";

            decreaseArrowView.Click += (sender, args) =>
            {
                var valueView = Convert.ToInt32(_valueView.Text);
                // At 1 a press does nothing, so 1 is the lowest value; from 3 a press gives 2.
                if (valueView == 1)
                    return;

                _valueView.Text = (--valueView).ToString();
            };

            increaseArrowView.Click += (sender, args) =>
            {
                var valueView = Convert.ToInt32(_valueView.Text);
                // Each press adds one, for example 1 becomes 2.
                _valueView.Text = (++valueView).ToString();
            };
        }

        public IField GetAnswer()
        {
            // The answer is read back from the counter's text, for example "3".
            _field.SetAnswer(Convert.ToInt32(_valueView.Text));
            return _field;
        }

        /// <summary>
        /// Returns the same field object that GetAnswer fills.
        /// </summary>
        public IField GetField()
        {
            return _field;
        }

        public void HightlightWrongAnswer()
        {
        }

        public void SetFocusToAnswer()
        {
        }
    }
}
