/*
 * Initializes the loyalty, payment, billing, gift certificate, digital ordering and menu modules
 * in that fixed order, each with its frontend, and returns the ones whose Initialize call gave a
 * non-null result, in that same order.
 */
using System.Collections.Generic;
using SyveTor.Core.Events;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Messages;
using SyveTor.Payment;
using SyveTor.GiftCertificates;
using SyveTor.Menu;
using SyveTor.Billing;

namespace SyveTor.Core
{
	public static class SharedMethods
	{
		public static IEnumerable<IModule> InitAllModules(
			IMenuFrontend menuFrontend, 
			IPaymentFrontend paymentFrontend, 
			IDigitalOrderingFrontend doFrontend,
			IGiftCertificatesFrontend giftCertificatesFrontend,
			IBillingFrontend billingFrontend,
            ILoyaltyFrontend loyaltyFrontend
		)
		{
			var modules = new List<IModule>();
			modules.Add((IModule)LoyaltyModule.Initialize(loyaltyFrontend));
            modules.Add((IModule)PaymentModule.Initialize(paymentFrontend));
            modules.Add((IModule)BillingModule.Initialize(billingFrontend));
			modules.Add((IModule)GiftCertificatesModule.Initialize(giftCertificatesFrontend));
			modules.Add((IModule)DigitalOrderingModule.Initialize(doFrontend));
            modules.Add((IModule)MenuModule.Initialize(menuFrontend));
			// Initialize can return null, and those entries are dropped so callers only ever
			// iterate live modules.
			modules.RemoveAll(m => m == null);
			return modules;
		}
	}
}
