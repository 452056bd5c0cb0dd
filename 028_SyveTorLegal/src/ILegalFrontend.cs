/*
 * Defines what the legal module asks the UI to show: document screens, update notices,
 * confirmation dialogs and error text.
 */
using SyveTor.Core.Modules;
using SyveTor.Legal.Model;

namespace SyveTor.Legal
{
	public interface ILegalFrontend : IModuleFrontend
	{
		void ShowLegalDocumentScreen(EulaScreenAction action);

		void ShowLegalDocumentWasUpdatedScreen(UpdateDocumentAction action);

		void CreateConfirmationMessage(EulaConfirmationMessage message);

		void ShowEulaError(string errorText);
	}
}
