/*
 * The contract a module frontend implements to show, dismiss and pop up messages and to open
 * permission settings.
 */
using System;
using SyveTor.Core.Modules;
using SyveTor.Messages.Model;

namespace SyveTor.Messages
{
    public interface IMessagesFrontend : IModuleFrontend
    {
        void OpenPermissionsSettings();
        bool TryShowMessage(Message message);
        void ShowPopup(String message);
        void DismissMessage(Message message);
    }
}
