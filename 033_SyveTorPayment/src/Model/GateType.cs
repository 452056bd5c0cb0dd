namespace SyveTor.Payment.Model
{
    /// <summary>
    /// The payment gates the server can assign to a payment; ToEnumString gives the name the
    /// payment server knows the gate by.
    /// </summary>
    public enum GateType
    {
        None,
        Best2Pay,
        Cibpay,
        Fondy,
        FreedomPayCis,
        NetworkAE,
        Payze,
        Pesapal,
        VivaWallet,
        WavePay,
        Tazapay
    }
}
