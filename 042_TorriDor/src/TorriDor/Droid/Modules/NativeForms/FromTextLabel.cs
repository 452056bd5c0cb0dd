using Android.Content;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Model;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Read-only label: it only shows Field.Title, and its answer is always null.
    /// </summary>
    public class FromTextLabel : NativeFormView, IFormProxy
    {
        private readonly TextView _text;

        public FromTextLabel(Context context, Field field) : base(context)
        {
            Field = field;
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormTextLabel, this, true);

            _text = view.FindViewById<TextView>(Resource.Id.TextViewForLabel);
            _text.Text = field.Title;
        }

        public EnteredAnswer GetAnswer()
        {
            // Still returns an answer object for the field id so that every field gives one.
            return new EnteredAnswer(Field.Id, null);
        }

        public void HightlightWrongAnswer()
        {
        }

        public void SetFocusToAnswer()
        {
        }

        public TextView Text
        {
            get { return _text; }
        }
    }
}
