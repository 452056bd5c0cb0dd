/*
 * Single-choice field built as a radio group with one button per answer of the field, in the
 * field's answer order. Each button's item view is tagged with its answer id, and that tag is the
 * link back to the answer: GetAnswer reads the tag of the checked item, finds the answer with that
 * id and stores it on the field. Every check change is passed on through OnCheckedChange.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Customviews;
using System.Collections.Generic;
using System.Linq;
using Answer = SyveTor.Surveys.Fields.Answer;

namespace TorriDor.Droid.Modules.NativeForms
{
    public class FormSelectRadio 
        : FormMultiSelect
    {
        private CustomRadioGroup _radioGroup;
        /// <summary>
        /// Optional callback taking the button and its new checked state; while it is null, check
        /// changes are ignored.
        /// </summary>
        public Action<RadioButton, bool> OnCheckedChange;

        public FormSelectRadio(Context context, Field<Answer> field) : base(context)
        {
            Field = field;

            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormSelectRadio, this, true);

            SetTitle(view);

            _radioGroup = view.FindViewById<CustomRadioGroup>(Resource.Id.RadioGroup);
            // A previous answer restores its choice.
            var selectedAnswerId = field.EnteredAnswer?.Id;
            foreach (var answer in field.Answers)
            {
                var radioButtonView = LayoutInflater.From(context).Inflate(Resource.Layout.FormSelectRadioItem, _radioGroup, false);

                var radioButton = radioButtonView.FindViewById<RadioButton>(Resource.Id.RadioButton);
                // OnCheckedChange cannot be set before the constructor returns, so restoring a
                // saved choice below reaches no callback.
                radioButton.CheckedChange += RadioOnCheckedChange;
                radioButton.Text = answer.Value;
                // The id is tagged on the inflated item view rather than on the button; GetAnswer
                // reads it from the checked container.
                radioButtonView.SetTag(Resource.Id.answerid, answer.Id);
                _radioGroup.AddView(radioButtonView);

                // Answers are matched by id; with no saved answer the id is null and no button is
                // checked.
                if (selectedAnswerId == answer.Id)
                {
                    radioButton.Checked = true;
                }
            }
        }

        private void RadioOnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs checkedChangeEventArgs)
        {
            OnCheckedChange?.Invoke(sender as RadioButton, checkedChangeEventArgs.IsChecked);
        }

        public override IField GetAnswer()
        {
            var selectedAnswerId = _radioGroup.GetCheckedViewContainer()?.GetTag(Resource.Id.answerid);
            if (selectedAnswerId == null)
            {
                // With nothing checked, no answer is stored and null is returned.
                return null;
            }

            // The tag comes back as an object and is turned into an int through its string form,
            // e.g. a tagged 7 gives "7" and then 7.
            int answerId = Convert.ToInt32(selectedAnswerId.ToString());

            var field = (Field<Answer>) Field;
            field.SetAnswer(field.Answers.First(answer => answer.Id == answerId));
            return field;
        }
    }
}
