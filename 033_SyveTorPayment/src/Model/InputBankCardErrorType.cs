namespace SyveTor.Payment.Model
{
    /// <summary>
    /// The card input field an input error belongs to.
    /// </summary>
    public enum InputBankCardErrorType
    {
        BankCardPanError,
        BankCardDateError,
        BankCardCvvError
    }
}
