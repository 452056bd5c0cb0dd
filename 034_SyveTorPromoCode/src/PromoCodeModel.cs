/*
 * Holds the serializable promo-code state: the entered code, flags for whether a code was entered
 * and whether the feature is on, and the entry cards. It also stores two prompt texts that can be
 * set.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.PromoCode.Model;

namespace SyveTor.PromoCode
{
	[Serializable]
	public class PromoCodeModel : IModuleModel
	{
		/// <summary>
		/// Created with the object, so EnterPromoCodeCards never returns null. There is no setter,
		/// so callers change the list in place.
		/// </summary>
		private List<EnterPromoCodeCard> _enterPromoCodeCards = new List<EnterPromoCodeCard>();
		private string _textToAskPromoCode;
		private string _textDoYouHavePromoCode;
		public int CacheVersion {
			get {
				return 4;
			}
		}

		public string EnteredPromocode { get; set; }
		public List<EnterPromoCodeCard> EnterPromoCodeCards{
			get {
				return _enterPromoCodeCards;
			}
		}

		public bool WasPromocodeEntered { get; set; }
		public bool PromoCodeEnabled { get; set; }

		public string TextToAskPromoCode {
			set{
				_textToAskPromoCode = value;
			}
		}
		public string TextDoYouHavePromoCode {
			set{
				_textDoYouHavePromoCode = value;
			}
		}

	}
}
