/*
 * Maps the JSON reply of the legal info endpoint: age rating, whether confirmation is required,
 * URL, version and confirmed flag for each document, and the EULA flow type. The flow type is read
 * from the strings "RUS", "USA" and "GDPR" through StringEnumConverter. If "eulaType" is absent,
 * the property keeps its default value, Rus.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyveTor.Legal.Model
{
	public class GetLegalInfoData
	{
		[JsonProperty("ageRating")]
		public int AgeRating { get; set; }

		[JsonProperty("confirmationRequired")]
		public bool ConfirmationRequired { get; set; }

		[JsonProperty("privacyPolicy")]
		public PrivacyPolicyData PrivacyPolicy { get; set; }

		[JsonProperty("termsOfUse")]
		public TermsOfUseData TermsOfUse { get; set; }

		[JsonProperty("eulaType")]
		public EulaFlowType EulaFlowType { get; set; }

		public class PrivacyPolicyData
		{
			[JsonProperty("url")]
			public string Url { get; set; }

			/// <summary>
			/// A null version is ignored, leaving Version at 0.
			/// </summary>
			[JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
			public long Version { get; set; }

			[JsonProperty("confirmed")]
			public bool Confirmed { get; set; }
		}

		public class TermsOfUseData
		{
			[JsonProperty("url")]
			public string Url { get; set; }

			[JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
			public long Version { get; set; }

			[JsonProperty("confirmed")]
			public bool Confirmed { get; set; }
		}
	}

	[JsonConverter(typeof(StringEnumConverter))]
	public enum EulaFlowType
	{
		[EnumMember(Value = "RUS")]
		Rus,

		[EnumMember(Value = "USA")]
		Usa,

		[EnumMember(Value = "GDPR")]
		Gdpr
	}
}
