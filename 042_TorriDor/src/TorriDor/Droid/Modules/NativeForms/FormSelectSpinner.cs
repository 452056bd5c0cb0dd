using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Model;
using TorriDor.Droid.Helpers;

namespace TorriDor.Droid.Modules.NativeForms
{
    /// <summary>
    /// Drop-down field: spinner positions follow the order of Field.Answers, and the answer id is
    /// looked up by position.
    /// </summary>
    public class FormSelectSpinner : NativeFormView, IFormProxy
    {
        private Spinner _spinner;

        public FormSelectSpinner(Context context, Field field) : base(context)
        {
            Field = field;
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.FormSelectSpinner, this, true);
            SetTitle(view);

            _spinner = view.FindViewById<Spinner>(Resource.Id.Spinner);

            var answers = field.Answers.Select(answer => answer.Value);
            var adapter = new LeftPaddingSpinnerAdapter(context, answers.ToArray())
            {
                DefaultTextColor = new Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.default_text_color))
            };
            // Gaining focus opens the drop-down straight away.
            _spinner.FocusChange += (sender, args) =>
            {
                _spinner.PerformClick();
            };
            _spinner.Adapter = adapter;
            if (field.EnteredAnswer != null && answers.Any())
            { 
                // A saved value can be a List<int>, where only the first id is used, or a single
                // int.
                int answerId = -1;
                if (field.EnteredAnswer?.Value is System.Collections.Generic.List<int>)
                {
                    answerId = (field.EnteredAnswer.Value as System.Collections.Generic.List<int>)[0];
                }
                else if (field.EnteredAnswer?.Value is int)
                {
                    answerId = (int)field.EnteredAnswer.Value;
                }
                // An id that is not found gives index -1 for SetSelection.
                var index = field.Answers.Select(item => item.Id).ToList().IndexOf(answerId);
                _spinner.SetSelection(index);
            }
        }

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

        public EnteredAnswer GetAnswer()
        {
            int selectedPosition = _spinner.SelectedItemPosition;
            // Whatever position is selected is returned, so the first answer is sent if the
            // customer never changes it.
            return EnteredAnswer.CreateSelector(Field.Id, Field.Answers[selectedPosition].Id);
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
