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
            var builder = new AlertDialog.Builder(_context)
                .SetTitle(string.IsNullOrEmpty(_message.Header) ? null : _message.Header)
                .SetMessage(_message.Text)
                .SetCancelable(false);
            if (!string.IsNullOrEmpty(_message.PositiveButtonText))
            {
                builder.SetPositiveButton(_message.PositiveButtonText, (sender, args) => Task.Run(() => _message.PositiveButtonClicked()));
            }

            if (!string.IsNullOrEmpty(_message.NegativeButtonText))
            {
                builder.SetNegativeButton(_message.NegativeButtonText, (sender, args) => Task.Run(() => _message.NegativeButtonClicked()));
            }

            if (!string.IsNullOrEmpty(_message.NeutralButtonText))
            {
                builder.SetNeutralButton(_message.NeutralButtonText, (sender, args) => Task.Run(() => _message.NeutralButtonClicked()));
            }

            // A message without buttons is closed with OK.
            if (string.IsNullOrEmpty(_message.PositiveButtonText) && string.IsNullOrEmpty(_message.NegativeButtonText) && string.IsNullOrEmpty(_message.NeutralButtonText))
            {
                builder.SetPositiveButton(I18N.OK, (sender, args) => Task.Run(() => _message.PositiveButtonClicked()));
            }

            _dialog = builder.Create();
            _dialog.Show();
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
