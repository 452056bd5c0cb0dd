/*
 * Read-only form item that only shows the field's title as text. It takes no input, so its
 * highlight and focus methods do nothing.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys.Model;

namespace TorriDor.Droid.Modules.NativeForms
{
    public class FromTextLabel : NativeFormView, IFormProxy
    {
        private readonly TextView _text;

        public FromTextLabel(Context context, IField field) : base(context)
        {
            Field = field;
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormTextLabel, this, true);

            _text = view.FindViewById<TextView>(Resource.Id.TextViewForLabel);
            _text.Text = field.Title;
        }

        public IField GetAnswer()
        {
            // A label takes no answer; its field is still given, so that every field gives one.
            return Field;
        }

        public void HightlightWrongAnswer()
        {
        }

        public void SetFocusToAnswer()
        {
        }

        /// <summary>
        /// Gives the inner TextView itself, so changes made through it show on screen.
        /// </summary>
        public TextView Text
        {
            get { return _text; }
        }
    }
}
