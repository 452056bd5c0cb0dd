/*
 * Holds the tier reply as read by Newtonsoft.Json, where each property is filled from the JSON key
 * named in its attribute, so a C# name can differ from its wire name. The root carries the
 * acceptance flag, the errors, the line progress and the list of tiers. Each Tier carries its
 * colours, pictures, position on the line and two nested hint sets. The hint and animation classes
 * give the shape of those nested objects.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyveTor.TieredLoyalty.Model
{
	[Serializable]
	public class TieredLoyaltyV2Data
	{
		public TieredLoyaltyV2Data()
		{
		}

		[JsonProperty("accepted")]
		public bool Accepted { get; set; }

		/// <summary>
		/// Starts as an empty list, so a reply without an errors key leaves it empty rather than
		/// null.
		/// </summary>
		[JsonProperty("errors")]
		public List<string> Errors { get; set; } = new List<string>();

		[JsonProperty("tierLossWarning")]
		public bool TierLossWarning { get; set; }

		[JsonProperty("motivatingText")]
		public string MotivatingText { get; set; }

		/// <summary>
		/// Read from the lineLoadPercentage key; like the other int fields, it stays 0 when the key
		/// is absent.
		/// </summary>
		[JsonProperty("lineLoadPercentage")]
		public int LoadPercentage { get; set; }

		[JsonProperty("chargesType")]
		public string ChargesType { get; set; }

		/// <summary>
		/// Stays an empty list rather than null when the tiers key is absent; its order follows the
		/// JSON array.
		/// </summary>
		[JsonProperty("tiers")]
		public List<Tier> Tiers { get; set; } = new List<Tier>();

		[Serializable]
		public class Tier
		{
			[JsonProperty("grade")]
			public int Grade { get; set; }

			[JsonProperty("title")]
			public string Title { get; set; }

			[JsonProperty("titleColor")]
			public string TitleColor { get; set; }

			[JsonProperty("subtitle")]
			public string Subtitle { get; set; }

			[JsonProperty("subtitleColor")]
			public string SubtitleColor { get; set; }

			[JsonProperty("motivatingTextColor")]
			public string MotivatingTextColor { get; set; }

			[JsonProperty("progressBarColor")]
			public string ProgressBarColor { get; set; }

			[JsonProperty("progressBarAmountMissingForRenewalColor")]
			public string ProgressBarAmountMissingForRenewalColor { get; set; }

			[JsonProperty("progressBarBackgroundColor")]
			public string ProgressBarBackgroundColor { get; set; }

			[JsonProperty("couponId")]
			public int CouponId { get; set; }

			/// <summary>
			/// Bound to the cardBackgroundColor key, so renaming this property does not change
			/// which JSON value it reads.
			/// </summary>
			[JsonProperty("cardBackgroundColor")]
			public string CardBackgoundColor { get; set; }

			[JsonProperty("coinColor")]
			public string CoinColor { get; set; }

			[JsonProperty("pointsAnimationBackgroundColor")]
			public string PointsAnimationBackgroundColor { get; set; }

			[JsonProperty("pointsAnimationTextColor")]
			public string PointsAnimationTextColor { get; set; }

			[JsonProperty("callToActionColor")]
			public string CallToActionColor { get; set; }

			[JsonProperty("callToActionTextColor")]
			public string CallToActionTextColor { get; set; }

			[JsonProperty("currentTierBadgePicture")]
			public string CurrentTierBadgePicture { get; set; }

			[JsonProperty("nextTierBadgePicture")]
			public string NextTierBadgePicture { get; set; }

			/// <summary>
			/// Bound to the lottieAnimationToPlayOnUpgradeLocalFile key and holds whatever string
			/// the server sends there.
			/// </summary>
			[JsonProperty("lottieAnimationToPlayOnUpgradeLocalFile")]
			public string LottieAnimation { get; set; }

			[JsonProperty("tierDistanceOnLine")]
			public int TierDistanceOnLine { get; set; }

			[JsonProperty("linePercentageForRenewal")]
			public int LinePercentageForRenewal { get; set; }

			[JsonProperty("currentLevel")]
			public bool IsCurrentLevel { get; set; }

			[JsonProperty("warningAnimationParameters")]
			public TieredLoyaltyAnimationValues AnimationParameters { get; set; }

			[JsonProperty("hintValues")]
			public TieredLoyaltyHintValues HintValues { get; set; }

			[JsonProperty("hintValuesRenewals")]
			public TieredLoyaltyHintValues HintValuesRenewals { get; set; }

			/// <summary>
			/// Runs the same five-field test as TieredLoyaltyHintValues.ContainsAllHintValues, but
			/// only on HintValues and not on HintValuesRenewals; HintValues must be set, because
			/// its fields are read without a null test.
			/// </summary>
			public bool ContainsAllHintValues()
			{
				// Counts a value as missing when it is null, empty or the literal text "null", so
				// "null" in any of the five fields makes the result false.
				bool isNotNull(string stringValue) => !string.IsNullOrEmpty(stringValue) && stringValue != "null";
				return isNotNull(HintValues.HintTextColor) &&
					isNotNull(HintValues.HintBorderColor) &&
					isNotNull(HintValues.HintBackgroundColor) &&
					isNotNull(HintValues.HintFirstLineText) &&
					isNotNull(HintValues.HintSecondLineText);
			}
		}

		[Serializable]
		public class TieredLoyaltyHintValues
		{
			[JsonProperty("hintBorderColor")]
			public string HintBorderColor { get; set; }

			[JsonProperty("hintBackgroundColor")]
			public string HintBackgroundColor { get; set; }

			[JsonProperty("hintFirstLineText")]
			public string HintFirstLineText { get; set; }

			[JsonProperty("hintSecondLineText")]
			public string HintSecondLineText { get; set; }

			[JsonProperty("hintTextColor")]
			public string HintTextColor { get; set; }

			/// <summary>
			/// Returns true only when all five hint strings pass the check below; the &amp;&amp;
			/// chain stops at the first field that fails.
			/// </summary>
			public bool ContainsAllHintValues()
			{
				bool isNotNull(string stringValue) => !string.IsNullOrEmpty(stringValue) && stringValue != "null";
				return isNotNull(HintTextColor) &&
					isNotNull(HintBorderColor) &&
					isNotNull(HintBackgroundColor) &&
					isNotNull(HintFirstLineText) &&
					isNotNull(HintSecondLineText);
			}
		}

		[Serializable]
		public class TieredLoyaltyAnimationValues
		{
			[JsonProperty("transparencyMax")]
			public int TransparencyMax { get; set; }

			[JsonProperty("transparencyMin")]
			public int TransparencyMin { get; set; }

			[JsonProperty("animationColor")]
			public string AnimationColor { get; set; }
		}
	}
}
