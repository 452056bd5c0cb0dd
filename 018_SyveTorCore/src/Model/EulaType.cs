/*
 * Selects which agreement document is meant: privacy policy or terms of use.
 */
namespace SyveTor.Core.Model
{
    public enum EulaType
    {
        PrivacyPolicy,
        TermsOfUse
    }
}
