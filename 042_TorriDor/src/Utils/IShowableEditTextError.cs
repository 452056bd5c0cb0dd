/*
 * Receives an edit text error message together with its TextFieldErrorType.
 */
using SyveTor.Core.Utils;

namespace Utils
{
    public interface IShowableEditTextError
    {
        void OnEditTextError(string errorText, TextFieldErrorType typeError);
    }
}
