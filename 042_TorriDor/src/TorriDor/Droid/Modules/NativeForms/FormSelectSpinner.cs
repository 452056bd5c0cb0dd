/*
 * Drop-down field that lists the field's answer texts in a spinner, with a title that is hidden
 * when empty. Spinner positions match positions in field.Answers, which is how both the saved
 * answer is restored and GetAnswer picks the answer. Focus on the spinner opens its list at once.
 */
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Helpers;

namespace TorriDor.Droid.Modules.NativeForms
{
    public class FormSelectSpinner : NativeFormView, IFormProxy
    {
        private Spinner _spinner;

        public FormSelectSpinner(Context context, Field<Answer> field) : base(context)
        {
            Field = field;
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormSelectSpinner, this, true);
            SetTitle(view);

            _spinner = view.FindViewById<Spinner>(Resource.Id.Spinner);

            // A lazy query, run again by ToArray and by Any below.
            var answers = field.Answers.Select(answer => answer.Value);
            var adapter = new LeftPaddingSpinnerAdapter(context, answers.ToArray())
            {
                DefaultTextColor = new Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.default_text_color))
            };
            // Gaining focus, as SetFocusToAnswer requests, opens the list without a tap.
            _spinner.FocusChange += (sender, args) =>
            {
                if (args.HasFocus)
                {
                    _spinner.PerformClick();
                }
            };
            _spinner.Adapter = adapter;
            // A selection is restored only when an answer was saved and the list has items.
            if (field.EnteredAnswer != null && answers.Any())
            { 
                // An answer that is not found gives index -1 for SetSelection.
                var index = field.Answers.IndexOf(field.EnteredAnswer);
                _spinner.SetSelection(index);
            }
        }

        /// <summary>
        /// Same rule as FormMultiSelect.SetTitle, but the title view is not kept in a field.
        /// </summary>
        private void SetTitle(View root)
        {
            var title = root.FindViewById<TextView>(Resource.Id.Title);
            if (!string.IsNullOrEmpty(Field.Title))
            {
                title.Text = Field.Title;
                title.Visibility = ViewStates.Visible;
            }
            else
            {
                title.Visibility = ViewStates.Gone;
            }
        }

        public IField GetAnswer()
        {
            // The position indexes field.Answers directly, so the third item gives Answers[2].
            int selectedPosition = _spinner.SelectedItemPosition;
            var field = (Field<Answer>) Field;
            field.SetAnswer(field.Answers[selectedPosition]);
            return field;
        }

        public void HightlightWrongAnswer()
        {
        }

        public void SetFocusToAnswer()
        {
            RequestFocus();
        }
    }
}
