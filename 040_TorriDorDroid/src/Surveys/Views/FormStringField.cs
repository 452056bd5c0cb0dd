/*
 * Ties one text-answer field to an inflated title-and-input row. The constructor sets the hint,
 * the input type and any earlier answer, then hooks typing and focus loss to SetAnswer. SetAnswer
 * checks the text against the field and stores it. If the text is refused, it resets the field to
 * its default. Only an accepted answer makes the parent LpFieldsLayout refresh the answer count.
 * Subclasses add to the row in Init, which runs after the base wiring.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;

namespace TorriDor.Droid.Surveys.Views
{
    /// <summary>
    /// The view of a text answer: the field's title over an edit text with its placeholder. What is
    /// typed goes into the field as it is checked; a rejected answer leaves the field's default in
    /// it and shows the check's error on the edit text.
    /// </summary>
    public class FormStringField<T> : LinearLayout, IFieldView, IStringView where T : StringField
    {
        protected T Field { get; }

        public EditText EditText { get; }

        public LpFieldsLayout FieldsParent { get; set; }

        public FormStringField(Context context, T field) : base(context)
        {
            Field = field;
            Orientation = Orientation.Vertical;
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.form_string_field, this, true);
            root.FindViewById<TextView>(Resource.Id.field_title).Text = field.Title;
            EditText = root.FindViewById<EditText>(Resource.Id.field_input);
            EditText.Hint = field.Placeholder;
            SetInputType(field.GetKeyboardType());
            // The earlier answer is filled in before TextChanged is subscribed, so prefilling does
            // not run a check.
            if (!string.IsNullOrEmpty(field.EnteredAnswer))
            {
                SetText(field.EnteredAnswer);
            }
            // While the user types, an invalid partial text resets the field but shows no error.
            // The error appears only when focus leaves the input.
            EditText.TextChanged += (sender, args) => SetAnswer(true);
            EditText.FocusChange += (sender, args) =>
            {
                if (!args.HasFocus)
                {
                    SetAnswer();
                }
            };
            // Init is called from the base constructor, so it runs before any subclass constructor
            // body.
            Init(context);
        }

        protected virtual void Init(Context context)
        {
        }

        private void SetInputType(KeyboardTypes keyboardType)
        {
            switch (keyboardType)
            {
                case KeyboardTypes.Digits:
                    EditText.InputType = InputTypes.ClassNumber;
                    break;
                case KeyboardTypes.Phone:
                    EditText.InputType = InputTypes.ClassPhone;
                    EditText.SetFilters(new IInputFilter[] { new PhoneInputFilter() });
                    break;
                case KeyboardTypes.Email:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                    break;
                case KeyboardTypes.Password:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                    break;
                case KeyboardTypes.CamelCase:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextFlagCapWords;
                    break;
                case KeyboardTypes.Sentence:
                    EditText.InputType = InputTypes.ClassText | InputTypes.TextFlagCapSentences | InputTypes.TextFlagMultiLine;
                    // Sentence input returns early and skips SetLines(1), so the text can grow up
                    // to 999 lines.
                    EditText.SetMaxLines(999);
                    return;
                default:
                    EditText.InputType = InputTypes.ClassText;
                    break;
            }
            // Every keyboard type except Sentence is limited to a single line.
            EditText.SetLines(1);
        }

        public virtual void SetText(string s)
        {
            EditText.Text = s;
        }

        public virtual void SetAnswer(bool withoutError = false)
        {
            if (Field.CheckAndApplyAnswer(EditText.Text, out var error))
            {
                SetError(null);
                // FieldsParent is null when the view is not placed by LpFieldsLayout. In that case
                // no count refresh happens.
                FieldsParent?.UpdateSurveyCounter();
                return;
            }

            // Resetting tells the fields' frontend of the change.
            Field.ResetAnswerToDefault();
            if (!withoutError)
            {
                SetError(error);
            }
        }

        public void SetError(string error)
        {
            // An empty error is turned into null, which clears the error mark.
            EditText.Error = string.IsNullOrEmpty(error) ? null : error;
        }

        public virtual void ScrollTo()
        {
            EditText.RequestFocus();
        }

        public IField GetField()
        {
            return Field;
        }

        /// <summary>
        /// Marks a required field that holds a text as filled.
        /// </summary>
        protected void SetTextViewIcon(TextView textView, bool required)
        {
            // A required field with text "abc" shows the filled drawable at its end. Empty text,
            // or a field that is not required, passes 0 and removes it.
            textView.SetCompoundDrawablesWithIntrinsicBounds(0, 0, required && textView.Text.Length > 0 ? Resource.Drawable.form_field_filled : 0, 0);
        }
    }
}
