namespace SyveTor.Core.Utils
{
    /// <summary>
    /// Kind of error shown under a text field (IFrontend.SetTextFieldError).
    /// </summary>
    public enum TextFieldErrorType
    {
    }
}
