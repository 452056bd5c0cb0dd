/*
 * User-facing message contract: a plain popup, a polite update notice built from UpdateInfo, and
 * one-, OK-, OK/Cancel- or two-button dialogs. Every callback parameter defaults to null when the
 * caller supplies none.
 */
using SyveTor.Core.Model;
using System;

namespace SyveTor.Core.Modules
{
    public interface IMessageHandler
    {
        void ShowPopup(string text);

        void CreatePoliteMessage(UpdateInfo updateInfo);
        void CreateOneButtonMessage(string text, string buttonText, Action positiveAction = null);

        void CreateOkMessage(string text, Action action = null);
        void CreateOkCancelMessage(string text, Action action = null, Action cancelAction = null);

        void CreateTwoButtonsMessage(string text, string positiveButtonText, string negativeButtonText,
             Action positiveButtonAction = null, Action negativeButtonAction = null);
    }
}
