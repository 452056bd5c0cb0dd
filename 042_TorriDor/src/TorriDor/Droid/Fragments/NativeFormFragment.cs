using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using SyveTor.Surveys;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using SyveTor.User;
using TorriDor.Droid.Modules.NativeForms;
using TorriDor.Droid.Surveys.Views;
using Fragment = Android.Support.V4.App.Fragment;

namespace TorriDor.Droid.Fragments
{
    /// <summary>
    /// A form's fields, one view each, for a screen that has its own header and button: the
    /// survey of a form card (by id and version) or the guest's questionnaire (by when it shows).
    /// </summary>
    public class NativeFormFragment : Fragment
    {
        public enum Type
        {
            FormCard,
            Questionary
        }

        private const string TypeKey = "NATIVE_FORM_TYPE";
        private const string FormIdKey = "NATIVE_FORM_ID";
        private const string FormVersionKey = "NATIVE_FORM_VERSION";
        private const string WhenShowKey = "NATIVE_FORM_WHEN_SHOW";

        private LpFieldsLayout _fieldsLayout;

        public static NativeFormFragment NewInstance(Type type, int formId, long version)
        {
            var arguments = new Bundle();
            arguments.PutInt(TypeKey, (int) type);
            arguments.PutInt(FormIdKey, formId);
            arguments.PutLong(FormVersionKey, version);
            return new NativeFormFragment { Arguments = arguments };
        }

        public static NativeFormFragment NewInstance(Type type, WhenShow whenShow)
        {
            var arguments = new Bundle();
            arguments.PutInt(TypeKey, (int) type);
            arguments.PutInt(WhenShowKey, (int) whenShow);
            return new NativeFormFragment { Arguments = arguments };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.native_form_fragment, container, false);
            _fieldsLayout = view.FindViewById<LpFieldsLayout>(Resource.Id.form_fields);
            _fieldsLayout.SetFields(GetFields());
            return view;
        }

        private IEnumerable<IField> GetFields()
        {
            if ((Type) Arguments.GetInt(TypeKey) == Type.Questionary)
            {
                var whenShow = (WhenShow) Arguments.GetInt(WhenShowKey);
                return UserModule.Instance.GetPersonalSurveyFields().Where(field => field.WhenShow == whenShow);
            }

            var survey = SurveysModule.Instance.GetSurveyFromModel(Arguments.GetInt(FormIdKey), Arguments.GetLong(FormVersionKey));
            return survey?.GetSortedFields() ?? new List<IField>();
        }

        /// <summary>
        /// The fields with the answers their views hold put in.
        /// </summary>
        public List<IField> GetAnswers()
        {
            return _fieldsLayout.GetAnswers();
        }

        /// <summary>
        /// The view that shows and takes the answer of a field. A field of a kind with no own view
        /// is shown by the view of the kind it derives from.
        /// </summary>
        public static View GetFieldView(Context context, IField field)
        {
            switch (field)
            {
                case TextOnlyField textOnlyField:
                    return new FromTextLabel(context, textOnlyField);
                case RadioField radioField:
                    return new FormSelectRadio(context, radioField);
                case SpinnerTrueFalseField trueFalseField:
                    return new FormCheckbox(context, trueFalseField);
                case SpinnerField spinnerField:
                    return new FormSelectSpinner(context, spinnerField);
                case PlusMinusField plusMinusField:
                    return new FormNumberPicker(context, plusMinusField);
                case EmailField emailField:
                    return new FormEmailInput(context, emailField);
                case DateField dateField:
                    return new FormInputDatePicker(context, dateField);
                case TimeField timeField:
                    return new Surveys.Views.FormInputTimePicker(context, timeField);
                case StringField stringField:
                    return new FormStringField<StringField>(context, stringField);
                default:
                    return new FromTextLabel(context, field);
            }
        }
    }
}
