/*
 * Chooses which legal document an action or confirmation request refers to.
 */
namespace SyveTor.Legal.Model
{
	public enum DocumentType
	{
		PrivacyPolicy,

		TermsOfUse
	}
}
