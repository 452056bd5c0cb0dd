using System.Threading.Tasks;
using Android.Content;
using Android.Support.V7.App;
using SyveTor.Core.Messages;
using SyveTor.Texts;

namespace TorriDor.Droid.Messages
{
    /// <summary>
    /// A core message shown as an alert dialog: its header, text and up to three buttons, each
    /// handing the click back to the message.
    /// </summary>
    public class AlertMessage : IMessage
    {
        private readonly Context _context;
        private readonly Message _message;
        private Android.App.Dialog _dialog;

        public AlertMessage(Context context, Message message)
        {
            _context = context;
            _message = message;
        }

        public void Show()
        {
            var builder = new AlertDialog.Builder(_context);
            builder.SetTitle(string.IsNullOrEmpty(_message.Header) ? null : _message.Header)
                .SetMessage(_message.Text)
                .SetCancelable(false);
            SetButtons(builder, _message);
            _dialog = builder.Create();
            _dialog.Show();
        }

        /// <summary>
        /// The message's buttons, each handing its click back to the message off the UI thread; a
        /// message without buttons is closed with OK.
        /// </summary>
        public static void SetButtons(AlertDialog.Builder builder, Message message)
        {
            if (!string.IsNullOrEmpty(message.PositiveButtonText))
            {
                builder.SetPositiveButton(message.PositiveButtonText, (sender, args) => Task.Run(() => message.PositiveButtonClicked()));
            }

            if (!string.IsNullOrEmpty(message.NegativeButtonText))
            {
                builder.SetNegativeButton(message.NegativeButtonText, (sender, args) => Task.Run(() => message.NegativeButtonClicked()));
            }

            if (!string.IsNullOrEmpty(message.NeutralButtonText))
            {
                builder.SetNeutralButton(message.NeutralButtonText, (sender, args) => Task.Run(() => message.NeutralButtonClicked()));
            }

            // A message without buttons is closed with OK.
            if (string.IsNullOrEmpty(message.PositiveButtonText) && string.IsNullOrEmpty(message.NegativeButtonText) && string.IsNullOrEmpty(message.NeutralButtonText))
            {
                builder.SetPositiveButton(I18N.OK, (sender, args) => Task.Run(() => message.PositiveButtonClicked()));
            }
        }

        public void Dismiss()
        {
            var dialog = _dialog;
            if (dialog != null)
            {
                new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(dialog.Dismiss);
            }
        }

        public bool ReadyToBeShown()
        {
            return _context != null;
        }
    }
}
