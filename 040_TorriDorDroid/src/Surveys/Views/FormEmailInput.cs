/*
 * Survey text field for an email answer: it reuses the string-field behaviour and only switches
 * the keyboard to email-address text.
 */
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Widget;
using SyveTor.Surveys.Fields;

namespace TorriDor.Droid.Surveys.Views
{
    public class FormEmailInput : FormStringField<EmailField>
    {
        public FormEmailInput(Context context, EmailField field) : base(context, field)
        {
            ((TextView) EditText).InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
        }
    }
}
