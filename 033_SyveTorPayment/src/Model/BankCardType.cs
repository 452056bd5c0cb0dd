/*
 * Card brands BankCard tells apart by number prefix; Other catches the rest.
 */
namespace SyveTor.Payment.Model
{
    public enum BankCardType
    {
        Other,
        Visa,
        MasterCard,
        Maestro,
        DiscoverCard
    }
}
