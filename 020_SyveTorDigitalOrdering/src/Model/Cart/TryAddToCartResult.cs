/*
 * Reports whether adding to the cart succeeded, with an optional error message and the identifier
 * of the modifier group involved.
 */
namespace SyveTor.DigitalOrdering.Model.Cart
{
    public class TryAddToCartResult
    {
        public bool IsSuccess { get; }
        public string ErrorMessage { get; }

        public string GroupModificatorId { get; }

        public TryAddToCartResult(bool isSuccess, string groupModificatorId, string errorMessage = null)
        {
            IsSuccess = isSuccess;
            ErrorMessage = errorMessage;
            GroupModificatorId = groupModificatorId;
        }
    }
}
