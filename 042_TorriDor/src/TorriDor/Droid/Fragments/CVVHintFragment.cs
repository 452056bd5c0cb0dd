/*
 * Shows a one-button hint dialog whose text comes from a backend message looked up by id, and acts
 * as that message's presenter through IMessage. NewInstance stores the id in the arguments, and
 * OnCreate resolves it to a Message before the dialog is built. OnCreateDialog then fills the
 * layout through InflateBaseContent, and the button reports the click back to the message.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.App;
using TorriDor.Droid.Screens;
using TorriDor.Droid;
using SyveTor.Texts;
using SyveTor.Core.Messages;
using SyveTor.Core;
using TorriDor.Droid.Base.Utils;

namespace TorriDor.Droid.Fragments
{
    public class CVVHintFragment : SafeDialogFragment, IMessage
    {
        private SyveTor.Core.Messages.Message _message;

        public static CVVHintFragment NewInstance(int dialogId, long messageId)
        {
            var frag = new CVVHintFragment();
            var bundle = new Bundle();
            bundle.PutLong("MESSAGE_ID", messageId);

            frag.Arguments = bundle;
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The lookup can give null; InflateBaseContent and OnOkClick handle that.
            _message = LpBackend.Instance.GetMessageById(Arguments.GetLong("MESSAGE_ID"));
        }

        public override Dialog OnCreateDialog(Bundle p0)
        {
            var inflater = LayoutInflater.From(Context);

            var builder = new Android.Support.V7.App.AlertDialog.Builder(Context, Resource.Style.RedThemeActionBar);
            builder.SetView(InflateBaseContent(inflater));

            builder.SetPositiveButton(I18N.GOT_IT_THANKS, OnOkClick);


            return builder.Create();
        }


        private void OnOkClick(object sender, DialogClickEventArgs e)
        {
            // Tells the message its positive button was pressed; the dialog itself closes through
            // the alert dialog's own button handling.
            _message?.PositiveButtonClicked(true);   
        }

        public View InflateBaseContent(LayoutInflater inflater)
        {
            var layout = LayoutInflater.From(Context).Inflate(Resource.Layout.view_multicard_text, null);
            var _messageTextView = layout.FindViewById<TextView>(Resource.Id.multicard_text);

            // With no message, the text view keeps whatever text the layout defines.
            if (_message != null)
            {
                _messageTextView.Text = _message.Text;
            }

            return layout;
        }

        /// <summary>
        /// Always true, so a caller is never told to wait before calling Show.
        /// </summary>
        public bool ReadyToBeShown()
        {
            return true;
        }

        public void Show()
        {
            ShowFragment();
        }
    }
}
