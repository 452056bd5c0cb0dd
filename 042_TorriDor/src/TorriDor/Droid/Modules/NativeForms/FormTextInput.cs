/*
 * Single text field in a TextInputLayout with the field's title as floating hint, used on its own
 * and as a base for other inputs. The constructor inflates the layout, pre-fills the phone prefix
 * for an unanswered phone field, wires key and text handlers, then calls the virtual Init before
 * adding the view. SetInputType is called separately to pick keyboard and line count from the
 * field's subtype; phone fields also get PhoneInputFilter, which drops any insertion whose
 * resulting text fails the phone-number check. GetAnswer returns the raw text.
 */
using Android.Content;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Views.InputMethods;
using Java.Lang;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;
using ControlSubtype = SyveTor.Core.Model.ControlSubtype;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Android input filter: returning null keeps the edit as typed, returning an empty sequence
    /// drops the inserted text.
    /// </summary>
    internal class PhoneInputFilter : Object, IInputFilter
    {
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            // Only edits that insert text are checked; a pure deletion has end equal to start and
            // passes.
            if (end > start)
            {
                var destination = dest.ToString();
                // Builds the text the edit would produce: dest "+12" with dstart and dend 3 and
                // inserted "3" gives "+123".
                var resultingTxt = destination.Substring(0, dstart) + source.SubSequence(start, end) + destination.Substring(dend);
                if (RegularExpressions.InputPhoneNumber(resultingTxt))
                {
                    return null;
                }
                else
                {
                    return new String(string.Empty);
                }
            }
            return null;
        }
    }

    public class FormTextInput : NativeFormView, IFormProxy
    {
        protected EditText EditText;

        protected TextInputLayout TextInputLayout;

        private View _root;

        public FormTextInput(Context context, Field field) : base(context)
        {
            Field = field;
            BaseInit(context);
        }

        private void BaseInit(Context context)
        {
            // Inflated without attaching; the root is added only at the end, after Init.
            _root = LayoutInflater.From(context).Inflate(Resource.Layout.FormTextInput, this, false);

            TextInputLayout = _root.FindViewById<TextInputLayout>(Resource.Id.TextInputLayout);

            EditText = TextInputLayout.EditText;

            // SetText is virtual, so a subclass override runs here, before Init.
            if (Field.EnteredAnswer == null && Field.Subtype == ControlSubtype.Phone)
            {
                SetText(LpBackend.Instance.PhonePrefix);
            }

            EditText.KeyPress += (sender, args) =>
             {
                 // For one partner id, Delete while only the prefix is left is consumed, so
                 // backspace cannot remove the prefix; every other key goes on as normal.
                 if (args.KeyCode == Keycode.Del && LpBackend.Instance.PartnerId == 1919 && EditText.Text == LpBackend.Instance.PhonePrefix)
                 {
                     args.Handled = true;
                 }
                 else
                 {
                     args.Handled = false;
                 }
             };
            // Any text change clears the error mark set by HightlightWrongAnswer.
            EditText.TextChanged += (sender, args) => { TextInputLayout.Error = ""; };

            // Init is virtual and runs inside the base constructor, before any subclass
            // constructor body; EditText and TextInputLayout are already set when it runs.
            Init(context);

            AddView(_root);
        }

        protected virtual void Init(Context context)
        {
            TextInputLayout.Hint = Field.Title;
            // On every focus change the caret moves to the end of the text.
            EditText.FocusChange += (sender, args) => { EditText.SetSelection(EditText.Text.Length); };
        }

        public virtual EnteredAnswer GetAnswer()
        {
            return new EnteredAnswer(Field.Id, EditText.Text);
        }

        public void SetImeIOptions(ImeAction imeAction)
        {
            EditText.ImeOptions = imeAction;
        }

        public void HightlightWrongAnswer()
        {
            // A single-space error puts the layout into its error state with no message text.
            TextInputLayout.Error = " ";
        }

        public virtual void SetFocusToAnswer()
        {
            EditText.RequestFocus();
        }

        /// <summary>
        /// Not called by the constructor; the owner calls it after building the view. The
        /// QuestionField rule at the end overrides the input type the subtype chose.
        /// </summary>
        public void SetInputType()
        {
            switch (Field.Subtype)
            {
                case ControlSubtype.Default:
                    EditText.InputType = InputTypes.ClassText;
                    EditText.SetLines(1);
                    break;
                case ControlSubtype.Email:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                    EditText.SetLines(1);
                    break;
                case ControlSubtype.Number:
                    EditText.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                    EditText.SetLines(1);
                    break;
                case ControlSubtype.Phone:
                    EditText.InputType = InputTypes.ClassPhone;
                    // Phone text is checked by PhoneInputFilter on each insertion.
                    EditText.SetFilters(new IInputFilter[] {new PhoneInputFilter()});
                    EditText.SetLines(1);
                    break;

                case ControlSubtype.Password:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                    EditText.SetLines(1);
                    break;
                case ControlSubtype.LongText:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextFlagMultiLine;
                    // Long text can grow to 999 lines, and the root wraps its content instead of
                    // keeping the height the layout gave it.
                    EditText.SetMaxLines(999);
                    _root.LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;
                    break;
            }

            if (Field is QuestionField)
            {
                // Age and total amount questions get a decimal number keyboard whatever their
                // subtype, keeping the line setting chosen above.
                if ((Field as QuestionField).MetaData == QuestionFieldMeta.Age ||
                    (Field as QuestionField).MetaData == QuestionFieldMeta.TotalAmount)
                {
                    EditText.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                }
            }
        }

        /// <summary>
        /// Only ControlType.Number changes anything; other types leave the input as it is.
        /// </summary>
        public void SetInputTypeByType(ControlType number)
        {
            if (number == ControlType.Number)
            {
                EditText.InputType = InputTypes.ClassNumber;
                EditText.SetLines(1);
            }
        }

        protected void SetTextWithoutAnimation(string s)
        {
            // Hint animation is off while the text is set, so the floating hint moves into place
            // without animating.
            TextInputLayout.HintAnimationEnabled = false;
            EditText.Text = s;
            TextInputLayout.HintAnimationEnabled = true;
        }

        public virtual void SetText(string s)
        {
            SetTextWithoutAnimation(s);
        }
    }
}
