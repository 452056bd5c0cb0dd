/*
 * Presents an ActionSheetMessage from LpBackend as a styled chooser dialog, with one row per
 * message button and a cancel button. NewInstance stores only the message Id in the fragment
 * arguments, and OnCreate resolves it again through GetMessageById. The dialog dismisses at once
 * if no ActionSheetMessage comes back. Tapping a row runs that button's Action and closes the
 * dialog, while cancel reports NegativeButtonClicked(true). Show and ReadyToBeShown implement
 * IMessage, and the dialog always reports itself ready.
 */
using Android.Views;
using Android.OS;
using TorriDor.Droid.Fragments;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Texts;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class ActionSheetDialogFragment : ChooserStyledDialogFragment, IMessage
    {
        ActionSheetMessage _meessage;

        private const string MessageId = "MessageId";

        public static ActionSheetDialogFragment NewInstance(ActionSheetMessage actionSheetMessage)
        {
            var fragment = new ActionSheetDialogFragment();
            var argument = new Bundle();
            // Only the numeric Id goes into the Bundle. Fragment arguments are kept when the
            // fragment is recreated, so the message is looked up again each time.
            argument.PutLong(MessageId, actionSheetMessage.Id);
            fragment.Arguments = argument;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _meessage = SyveTor.Core.LpBackend.Instance.GetMessageById(Arguments.GetLong(MessageId)) as ActionSheetMessage;
            if (_meessage == null)
            {
                Dismiss();
            }
        }

        public override void OnCreateDialogView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateDialogView(inflater, container, savedInstanceState);
            SetNegativeButton(I18N.CANCEL, (sender, args) =>
            {
                _meessage?.NegativeButtonClicked(true);
            });

        }

        /// <summary>
        /// The count is zero when the message was not found, so the chooser then has no rows.
        /// </summary>
        protected override int ItemCount => _meessage?.Buttons.Count ?? 0;

        protected override string Title => _meessage?.Text;

        protected override int ItemLayoutId => Resource.Layout.BottomSheet;

        protected override Item BindItem(int position, View view)
        {
            var button = _meessage.Buttons[position];
            view.Click += (sender, e) => 
            {
                button.Action();
                Dismiss();
            };
            // Only the button text fills the row; the other Item fields are empty or false.
            return new Item(button.Text, "", "", false, null, "");
        }

        public void Show()
        {
            ShowFragment();
        }

        public bool ReadyToBeShown()
        {
            return true;
        }
    }
}
