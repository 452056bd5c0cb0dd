/*
 * Kinds of contact link, mostly social networks, plus Default and Email; Twitter is zero.
 */
namespace SyveTor.Core.Model
{
    public enum ContactType
    {
        Twitter,
        Facebook,
        Belmemex,
        Instagram,
        Odnoklassniki,
        Foursquare,
        Tripadvisor,
        Default,
        Email
    }
}
