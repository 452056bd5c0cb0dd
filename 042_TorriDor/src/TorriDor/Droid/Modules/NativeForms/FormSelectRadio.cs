using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Model;
using TorriDor.Droid.Customviews;
using System.Collections.Generic;
using System.Linq;
using Answer = SyveTor.Core.Model.Answer;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Single-choice list: each answer becomes a radio button tagged with its answer id.
    /// </summary>
    public class FormSelectRadio 
        : FormMultiSelect
    {
        private CustomRadioGroup _radioGroup;
        public Action<RadioButton, bool> OnCheckedChange;

        public FormSelectRadio(Context context, Field field) : base(context)
        {
            Field = field;

            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormSelectRadio, this, true);

            SetTitle(view);

            _radioGroup = view.FindViewById<CustomRadioGroup>(Resource.Id.RadioGroup);
            // A previous answer is taken only when it is a List<int>. Any other type restores no
            // selection.
            var selectedAnswerIds = field.EnteredAnswer?.Value as List<int>;
            foreach (var answer in field.Answers)
            {
                var radioButtonView = LayoutInflater.From(context).Inflate(Resource.Layout.FormSelectRadioItem, _radioGroup, false);

                var radioButton = radioButtonView.FindViewById<RadioButton>(Resource.Id.RadioButton);
                // The handler is attached before Checked is set below, so restoring a saved choice
                // also raises OnCheckedChange.
                radioButton.CheckedChange += RadioOnCheckedChange;
                radioButton.Text = answer.Value;
                // The tag goes on the inflated item view, not the button, and GetAnswer reads it
                // back from the checked container.
                radioButtonView.SetTag(Resource.Id.answerid, answer.Id);
                _radioGroup.AddView(radioButtonView);

                if (selectedAnswerIds != null && selectedAnswerIds.Contains(answer.Id))
                {
                    radioButton.Checked = true;
                }
            }
        }

        private void RadioOnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs checkedChangeEventArgs)
        {
            OnCheckedChange?.Invoke(sender as RadioButton, checkedChangeEventArgs.IsChecked);
        }

        public override EnteredAnswer GetAnswer()
        {
            var selectedAnswerId = _radioGroup.GetCheckedViewContainer()?.GetTag(Resource.Id.answerid);
            // With nothing checked the answer is null, not an empty answer.
            if (selectedAnswerId == null)
            {
                return null;
            }

            int answerId = Convert.ToInt32(selectedAnswerId.ToString());

            return EnteredAnswer.CreateSelector(Field.Id, answerId);
        }
    }
}
