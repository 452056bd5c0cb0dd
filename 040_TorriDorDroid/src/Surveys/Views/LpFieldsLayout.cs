using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Modules.NativeForms;

namespace TorriDor.Droid.Surveys.Views
{
    /// <summary>
    /// The fields of a form, one view each as NativeFormFragment maps them, one below the other.
    /// The fields call back into it to show an error or to be scrolled to.
    /// </summary>
    public class LpFieldsLayout : LinearLayout, IFieldFrontend
    {
        private readonly List<IField> _fields = new List<IField>();

        /// <summary>
        /// Raised when an answer of a field changes.
        /// </summary>
        public event Action AnswersChanged;

        public LpFieldsLayout(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public LpFieldsLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        public void SetFields(IEnumerable<IField> fields)
        {
            RemoveAllViews();
            _fields.Clear();
            foreach (var field in fields)
            {
                var view = NativeFormFragment.GetFieldView(Context, field);
                if (view is IFieldView fieldView)
                {
                    fieldView.FieldsParent = this;
                }
                else if (view is FormSelectRadio radio)
                {
                    // A choice goes into the field at once, so that the count of answers follows it.
                    radio.OnCheckedChange = (button, isChecked) => radio.GetAnswer();
                }
                field.SetFrontendCallBack(this);
                _fields.Add(field);
                AddView(view);
            }
        }

        /// <summary>
        /// The fields with the answers their views hold put in.
        /// </summary>
        public List<IField> GetAnswers()
        {
            foreach (var view in Views())
            {
                (view as IFieldView)?.SetAnswer(true);
                (view as IFormProxy)?.GetAnswer();
            }
            return _fields.ToList();
        }

        private IEnumerable<View> Views()
        {
            return Enumerable.Range(0, ChildCount).Select(GetChildAt);
        }

        private View ViewOf(IField field)
        {
            return Views().FirstOrDefault(view => (view as IFieldView)?.GetField() == field || (view as IFormProxy)?.GetField() == field);
        }

        public void SetFieldError(IField field, string error)
        {
            (ViewOf(field) as IFieldView)?.SetError(error);
        }

        /// <summary>
        /// Shows why the field's answer is refused and moves to it.
        /// </summary>
        public void ScrollToField(IField field)
        {
            var view = ViewOf(field);
            if (view is IFieldView fieldView)
            {
                fieldView.SetAnswer();
                fieldView.ScrollTo();
            }
            else if (view is IFormProxy proxy)
            {
                proxy.HightlightWrongAnswer();
                proxy.SetFocusToAnswer();
            }
        }

        public void UpdateSurveyCounter()
        {
            AnswersChanged?.Invoke();
        }
    }
}
