/*
 * Sign-in methods with explicit values 0 to 5; Nothing is 0 and therefore the default.
 */
namespace SyveTor.Core.Model
{
    public enum LpAuthorizationTypes
    {
        Nothing = 0,
        Phone = 1,
        Email = 2,
        Google = 3,
        Facebook = 4,
        Belmemex = 5,
    }
}
