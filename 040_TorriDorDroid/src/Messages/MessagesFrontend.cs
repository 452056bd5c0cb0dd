/*
 * Shows the core's messages as dialogs on the current activity and dismisses them. TryShowMessage
 * builds each dialog on the UI thread and stores it under the message's id. DismissMessage takes
 * it out again and closes it; the two can run on different threads, so the dictionary is
 * concurrent. Points messages go to their own dialog fragments and are not stored, so
 * DismissMessage does not reach them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V7.App;
using SyveTor.Messages;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Messages.Model;
using SyveTor.Messages.Model.ServerMessages;
using SyveTor.Texts;
using TorriDor.Droid.Base;
using TorriDor.Droid.Fragments;

namespace TorriDor.Droid.Messages
{
    public class MessagesFrontend : AppFrontend, IMessagesFrontend
    {
        private readonly ConcurrentDictionary<long, Android.App.Dialog> _shownMessages = new ConcurrentDictionary<long, Android.App.Dialog>();

        public void OpenPermissionsSettings()
        {
            // Opens the system page of this app's details, where its permissions are set.
            var intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS",
                Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName));
            Context.StartActivity(intent);
        }

        /// <summary>
        /// Shows the message as a dialog on the activity on the screen; false while there is none.
        /// </summary>
        public bool TryShowMessage(Message message)
        {
            if (!(Context is Android.App.Activity))
            {
                // Nothing is queued, and the caller gets false while no activity is on screen.
                return false;
            }

            // Points pop up in the tree's points dialogs: with their text animated, alone on the points panel.
            if (message is PointsMessage points)
            {
                // A points message with empty text opens SuperPointsDialogFragment; one with text
                // opens the animated fragment.
                RunOnUiThread(() => (string.IsNullOrEmpty(points.Text)
                    ? (SyveTor.Core.Messages.IMessage) SuperPointsDialogFragment.NewInstance(points.Id)
                    : AnimatedPointsMessageFragment.NewInstance(points.Id)).Show());
                return true;
            }

            RunOnUiThread(() =>
            {
                // An action sheet lists its items under its text (a dialog shows a message or a list, not both); a tap runs the item's action.
                var sheet = message as ActionSheetMessage;
                // The dialog is not cancelable: the back key or a tap outside does not close it,
                // only its buttons and items do.
                var builder = new AlertDialog.Builder(Context)
                    .SetTitle(sheet != null ? sheet.Text : string.IsNullOrEmpty(message.Header) ? null : message.Header)
                    .SetMessage(sheet != null ? null : message.Text)
                    .SetCancelable(false);
                if (!string.IsNullOrEmpty(message.PositiveButtonText))
                {
                    builder.SetPositiveButton(message.PositiveButtonText, (sender, args) => Task.Run(message.OnPositiveAction));
                }

                if (!string.IsNullOrEmpty(message.NegativeButtonText))
                {
                    builder.SetNegativeButton(message.NegativeButtonText, (sender, args) => Task.Run(message.OnNegativeAction));
                }

                if (!string.IsNullOrEmpty(message.NeutralButtonText))
                {
                    builder.SetNeutralButton(message.NeutralButtonText, (sender, args) => Task.Run(message.OnNeutralAction));
                }

                if (sheet != null)
                {
                    // args.Which is the tapped row's index, and it matches Buttons because the
                    // texts are taken in the same order.
                    builder.SetItems(sheet.Buttons.Select(button => button.Text).ToArray(), (sender, args) => Task.Run(sheet.Buttons[args.Which].Action));
                }

                // A message of accent, cancel and hint buttons shows them as the dialog's three buttons.
                var buttons = (message as AccentButtonMessage)?.Buttons ?? new List<ButtonMessageItem>();
                foreach (var button in buttons)
                {
                    var action = button.Action;
                    EventHandler<DialogClickEventArgs> click = (sender, args) => Task.Run(action);
                    // These buttons are set after the ones from the text fields, and the builder
                    // keeps the last button of each kind. So an accent button replaces a positive
                    // text, and among buttons of one type the last one wins.
                    switch (button.Type)
                    {
                        case ButtonMessageItem.ButtonType.Accent:
                            builder.SetPositiveButton(button.Text, click);
                            break;
                        case ButtonMessageItem.ButtonType.Cancel:
                            builder.SetNegativeButton(button.Text, click);
                            break;
                        default:
                            builder.SetNeutralButton(button.Text, click);
                            break;
                    }
                }

                // A message without buttons is closed with OK.
                if (sheet == null && buttons.Count == 0 && string.IsNullOrEmpty(message.PositiveButtonText) && string.IsNullOrEmpty(message.NegativeButtonText) && string.IsNullOrEmpty(message.NeutralButtonText))
                {
                    builder.SetPositiveButton(I18N.OK, (sender, args) => Task.Run(message.OnPositiveAction));
                }

                var dialog = builder.Create();
                // The dialog is stored on the UI thread just before it is shown, so a
                // DismissMessage that runs before this runnable finds no entry.
                _shownMessages[message.Id] = dialog;
                dialog.Show();
            });
            // True means queued, not shown: the dialog appears when the UI thread runs the
            // runnable.
            return true;
        }

        public void ShowPopup(string message)
        {
            ShowToast(message);
        }

        public void DismissMessage(Message message)
        {
            // TryRemove makes a second dismiss of the same message do nothing; the close itself
            // runs on the UI thread.
            if (_shownMessages.TryRemove(message.Id, out var dialog))
            {
                RunOnUiThread(dialog.Dismiss);
            }
        }
    }
}
