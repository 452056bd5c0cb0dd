using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using SyveTor.Core.Model;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Yes/no field whose answer is the checked state as a bool.
    /// </summary>
    public class FormCheckbox : NativeFormView, IFormProxy
    {
        protected AppCompatCheckBox  CheckBox;

        public FormCheckbox(Context context, Field field) : base(context)
        {
            Field = field;
            BaseInit(context);
        }

        private void BaseInit(Context context)
        {
            // Inflated unattached, then added once its state is set.
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.FormCheckbox, this, false);

            CheckBox = root.FindViewById<AppCompatCheckBox>(Resource.Id.CheckBox);
            CheckBox.Text = Field.Title;
            // A saved value counts only if it is a bool set to true. Anything else leaves the box
            // unchecked.
            CheckBox.Checked = Field.EnteredAnswer != null && Field.EnteredAnswer.Value is bool && (bool) Field.EnteredAnswer.Value;

            AddView(root);
        }

        public EnteredAnswer GetAnswer()
        {
            return new EnteredAnswer(Field.Id, CheckBox.Checked);
        }

        public void HightlightWrongAnswer()
        {}

        public void SetFocusToAnswer()
        {}
    }
}
