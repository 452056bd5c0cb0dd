using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using System.Linq;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Yes/no field whose answer is the checked state: Yes when checked, else No.
    /// </summary>
    public class FormCheckbox : NativeFormView, IFormProxy
    {
        protected AppCompatCheckBox  CheckBox;

        public FormCheckbox(Context context, SpinnerTrueFalseField field) : base(context)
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
            // A saved value counts only if it is Yes. Anything else leaves the box unchecked.
            CheckBox.Checked = ((SpinnerTrueFalseField) Field).EnteredAnswer?.YesNoValue == Answer.TrueFalse.Yes;

            AddView(root);
        }

        public IField GetAnswer()
        {
            var field = (SpinnerTrueFalseField) Field;
            var yesNo = CheckBox.Checked ? Answer.TrueFalse.Yes : Answer.TrueFalse.No;
            field.SetAnswer(field.Answers.First(answer => answer.YesNoValue == yesNo));
            return field;
        }

        public void HightlightWrongAnswer()
        {}

        public void SetFocusToAnswer()
        {}
    }
}
