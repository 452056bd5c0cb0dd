using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using TorriDor.Droid.Customviews;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    /// <summary>
    /// How many text lines a chooser's row has.
    /// </summary>
    public enum TextItemStyle
    {
        OneLines
    }

    /// <summary>
    /// Rows of methods (cards, certificates) to choose from, each with a radio button showing the
    /// method, the current one checked, and a delete button; plus a row to add a new one.
    /// </summary>
    public abstract class AbstactListChooser<T> where T : class
    {
        private readonly Context _context;

        protected T CurrentMethod { get; set; }

        public event Action ClickAddNewCard;

        public event Action<T> SelectedPaymentMethod;

        protected AbstactListChooser(Context context, TextItemStyle style)
        {
            _context = context;
        }

        protected abstract void SetupMethodText(TextView paymentText, T method);

        protected abstract void SetupDeleteButton(ImageView deleteButton, T method);

        public void SetupRadioButtons(CustomRadioGroup radioGroup, IList<T> methods)
        {
            radioGroup.RemoveAllViews();
            foreach (var method in methods)
            {
                var row = LayoutInflater.From(_context).Inflate(Resource.Layout.item_method_chooser, radioGroup, false);
                var radioButton = row.FindViewById<RadioButton>(Resource.Id.payment_method_radio);
                SetupMethodText(radioButton, method);
                radioButton.Checked = method == CurrentMethod;
                radioButton.CheckedChange += (sender, args) =>
                {
                    if (args.IsChecked)
                    {
                        SelectedPaymentMethod?.Invoke(method);
                    }
                };
                SetupDeleteButton(row.FindViewById<ImageView>(Resource.Id.delete_payment_method), method);
                radioGroup.AddView(row);
            }
        }

        public void InflateAddNewCard(ViewGroup root)
        {
            var row = LayoutInflater.From(_context).Inflate(Resource.Layout.item_add_new_method, root, false);
            row.Click += (sender, args) => ClickAddNewCard?.Invoke();
            root.AddView(row);
        }
    }
}
