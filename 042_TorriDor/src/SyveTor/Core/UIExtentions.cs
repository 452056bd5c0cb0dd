/*
 * Extension helpers that convert an LpColor to an Android Color and map a Stripe token's card
 * brand to BankCard.Types.
 */
using Android.Graphics;
using SyveTor.Core.UI;
using SyveTor.Payment;
using SyveTor.Payment.Model;
using Stripe;

namespace SyveTor.Core
{
	public static class UIExtentions
	{
		public static Color GetColor(this LpColor color)
		{
			// Only R, G and B are copied, so LpColor carries no alpha into the Android color.
			return new Color(color.R, color.G, color.B);
		}

		public static BankCard.Types GetTypeByStripeToken(this PaymentModule module, Token stripeToken)
		{
			try
			{
				var type = BankCard.Types.none;
				// A token without a card gives a null switch value, and any brand not listed here
				// leaves type as none.
				switch (stripeToken.Card?.Type)
				{
				case StripeCardType.Visa:
					type = BankCard.Types.visa;
					break;
				case StripeCardType.Mastercard:
					type = BankCard.Types.mastercard;
					break;
				case StripeCardType.Amex:
					type = BankCard.Types.ae;
					break;
				case StripeCardType.Jcb:
					type = BankCard.Types.jcb;
					break;
				case StripeCardType.DinersClub:
					type = BankCard.Types.diners;
					break;
				}
				return type;
			}
			catch (System.Exception)
			{
				// Any exception while reading the token also yields none, so callers never see a
				// failure from this method.
				return BankCard.Types.none;
			}
		}
	}
}
