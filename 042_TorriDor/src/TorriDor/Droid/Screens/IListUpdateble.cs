/*
 * Single callback asking the implementer to refresh its payment methods list.
 */
namespace TorriDor.Droid.Screens
{
    public interface IListUpdateble
    {
        void UpdatePaymentMethodsList();
	}
}
