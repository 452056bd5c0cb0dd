namespace SyveTor.Payment.Model
{
    /// <summary>
    /// Outcome of a make-payment request; Duplicate means the payment was already made under the
    /// same unique payment id.
    /// </summary>
    public enum PaymentStatus
    {
        Fail,
        Success,
        Duplicate
    }
}
