/*
 * Turns a bonus card into a QR string the cashier can scan, and records each scan as a pending use
 * in LoyaltyModule's model until the server confirms it. Both validation paths take the card's
 * last validation info and remove it before building the QR string. A feature flag picks which
 * generator builds that string. Validate handles a single purchase amount. MutlicodeValidate can
 * also bundle a present: it deducts points, updates the present's state, stores one pending per
 * item and starts a sync. CardExtension logs whether the device was online at validation time.
 */
using System;
using SyveTor.Loyalty.Utils;
using System.Threading.Tasks;

using System.Collections.Generic;
using System.Xml.Linq;

using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Utils;
using SyveTor.Partner;
using SyveTor.Partner.Model;
using SyveTor.Partner.Utils;
using SyveTor.Texts;


namespace SyveTor.Loyalty.Model
{
    [Serializable]
    public class BonusCard : LoyaltyCard
    {

        /// <summary>
        /// Inclusive purchase bounds checked by IsCorrectBonusCardSum.
        /// </summary>
        public readonly int PurchaseMin;
        public readonly int PurchaseMax;
        /// <summary>
        /// Copied into every pending and QR string this card produces.
        /// </summary>
        public readonly int Multiplier;

        /// <summary>
        /// Decides whether MutlicodeValidate asks for an ExtraFast sync or a Fast one.
        /// </summary>
        private bool AllowSkipSyncSections => Partner.Utils.ModuleExtensions.AllowSkipSyncTag(PartnerModule.Instance.SpecificSettings);

        public BonusCard(int id, long version, string previewText, string textToShowOnValidationScreen, int purchaseMin,
            int purchaseMax, int multiplier, int sectionId, int priority, string imageUrl) : base(id, version, previewText,
            textToShowOnValidationScreen, sectionId, priority, imageUrl)
        {
            PurchaseMin = purchaseMin;
            PurchaseMax = purchaseMax;
            Multiplier = multiplier;
        }

        /// <summary>
        /// Both bounds are inclusive. With PurchaseMin 100 and PurchaseMax 500, amounts of 100 and
        /// 500 pass and 501 fails.
        /// </summary>
        public bool IsCorrectBonusCardSum(PurchaseAmount amount)
        {
            return (amount.Amount >= PurchaseMin) && (amount.Amount <= PurchaseMax);
        }

        /// <summary>
        /// Returns null when no validation info is left and an empty string when the generator
        /// yields nothing. Otherwise it stores a pending and saves the module before returning the
        /// QR string.
        /// </summary>
        public async Task<string> Validate(PurchaseAmount amount)
        {
            LpLogger.LOG_D($"Trying to validate (with amount {amount}) : {this}");
            var validationInformation = GetLastValidationInfo();
            if (validationInformation == null)
            {
                LpLogger.LOG_E("Validation code for BonusCard is null");
                return null;
            }

            // Consumed before the QR string is built, so the info stays removed even when
            // generation returns an empty string.
            RemoveLastValidationInfo();

            string qrCodeString;

            if (Engine.Instance.IsFeatureActive("xpient_short_qrcode_prefix"))
            {
                qrCodeString = QRCodeGeneratorV7.GenerateBonusCardQrcodeString(Id, amount.Amount,
                    Multiplier,
                    validationInformation);
            }
            else
            {
                qrCodeString = QRCodeGeneratorV4.GenerateBonusCardQrcodeString(Id, amount.Amount,
                    Multiplier,
                    validationInformation);
            }

            if (String.IsNullOrEmpty(qrCodeString))
            {
                return String.Empty;
            }

            // Milliseconds from the server-adjusted UTC clock, stored as the pending's creation
            // time.
            var currentQrCodeCreatedTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);

            var pending = Pending.CreateBonusCardPending(Id, amount.Amount, Multiplier, validationInformation,
                currentQrCodeCreatedTimestamp, qrCodeString);

            // Cleared because a new QR string has just been produced for this card.
            DigitalCodeForCurrentQrCode = null;

            // The pending is added and the save is awaited before the QR string is returned.
            LoyaltyModule.Instance.Model.Pendings.Add(pending);
            await LoyaltyModule.Instance.SaveAsync();

            LpLogger.LOG_I($"Validate BonusCard with amount {amount} and pending: {pending}");
            this.AddSpecialLogAboutValidation();
            return qrCodeString;
        }

        /// <summary>
        /// Unlike Validate this is synchronous, records amount 0 and can carry one present. A null
        /// present produces a QR string for the bonus card alone.
        /// </summary>
        public string MutlicodeValidate(Present presentToValidateWithBonusCard)
        {
            var bonusCardValidationInformation = GetLastValidationInfo();
            if (bonusCardValidationInformation == null)
            {
                LpLogger.LOG_E("Validation code for BonusCard is null");
                return null;
            }
            RemoveLastValidationInfo();

            var presentsToValidate = new List<Present>();
            if (presentToValidateWithBonusCard != null)
            {
                presentsToValidate.Add(presentToValidateWithBonusCard);
            }

            var pendings = new List<Pending>();


            // Temporary pending with an empty QR string. Its UseTimestamp is shared by the present
            // pendings and passed to the generator. It is dropped later and replaced by
            // validationPending.
            var bonusCardPending = Pending.CreateBonusCardPending(Id, 0, Multiplier,
                bonusCardValidationInformation, LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow),"");

            pendings.Add(bonusCardPending);

            foreach (var presentToValidate in presentsToValidate)
            {
                // Unless the feature is active, the present's price is subtracted right away. For
                // example, 300 points and a price of 120 leave 180.
                if (!Engine.Instance.IsFeatureActive("validate-present-without-removing-points"))
                {
                    LoyaltyModule.Instance.SetPointsAmount(LoyaltyModule.Instance.GetPointsAmount() -
                                                           presentToValidate.GetPriceInPoints(), true);
                }

                var presentValidationInformation = presentToValidate.ValidationInfo;

                if (presentValidationInformation != null)
                {
                    pendings.Add(Pending.CreatePresentPending(presentToValidate.Id, presentValidationInformation,
                        bonusCardPending.UseTimestamp,""));
                }

                // A present with balance loses one use and is hidden once the count reaches zero
                // or below. For example, an AvailableCount of 1 drops to 0 and the present becomes
                // Hidden.
                if (presentToValidate.IsPresentWithBalance())
                {
                    presentToValidate.AvailableCount--;
                    if (presentToValidate.AvailableCount <= 0)
                    {
                        presentToValidate.State = Card.States.Hidden;
                    }
                }

                // Hides the present and drops its validation info, whether or not it has a
                // balance.
                if (presentToValidate.MoveToHiddenAfterUse)
                {
                    presentToValidate.State = Card.States.Hidden;
                    presentToValidate.DropValidationInfo();
                }
            }

            ContentModule.Instance?.OnChangeState(this);

            string qrCodeString;

            if (SyveTor.Core.Engine.Instance.IsFeatureActive("xpient_short_qrcode_prefix"))
            {
                qrCodeString = QRCodeGeneratorV7.GenerateQrCode(pendings,
                    Multiplier,
                    bonusCardPending.UseTimestamp);
            }
            else
            {
                qrCodeString = QRCodeGeneratorV5.GenerateQrCode(pendings,
                    Multiplier,
                    bonusCardPending.UseTimestamp);
            }

            // Point and present changes made above are already applied, so the model is saved even
            // though no pendings are stored and null is returned.
            if (string.IsNullOrWhiteSpace(qrCodeString))
            {
                LoyaltyModule.Instance.Save();
                return null;
            }

            // Same validation info and timestamp as the temporary pending, but it carries the
            // generated QR string.
            var validationPending = Pending.CreateBonusCardPending(Id, 0, Multiplier,
                bonusCardValidationInformation, bonusCardPending.UseTimestamp, qrCodeString);

            DigitalCodeForCurrentQrCode = null;

            // Leaves only the present pendings in the list, so the temporary bonus card pending is
            // never stored.
            pendings.Remove(bonusCardPending);

            LoyaltyModule.Instance.Model.Pendings.AddRange(pendings);

            LoyaltyModule.Instance.Model.Pendings.Add(validationPending);
            LoyaltyModule.Instance.Save();

            LpLogger.LOG_I($"Validate BonusCard with pending: {validationPending}");
            this.AddSpecialLogAboutValidation();

            LpLogger.LOG_I($"initiating sync because of: UserModule.MutlicodeValidate()");
            SyncType syncType = AllowSkipSyncSections ? SyncType.ExtraFast : SyncType.Fast;
            SyveTor.Core.Engine.Instance.Sync(syncType);
            return qrCodeString;
        }

        public override string ActionButtonText => I18N.BC_SLIDESHOW_SECTION_ACTION_TEXT;

        /// <summary>
        /// Also used as the XML element name when the card is written for sync, matching the key
        /// ParseLoyaltyCard reads.
        /// </summary>
        public override string GetCardTypeString()
        {
            return "bonuscard";
        }

        public override void OnClicked()
        {
            LpLogger.LOG_I($"Bonus card Clicked");
            LoyaltyModule.Instance.Controller?.OnClickedAsync(this);
        }
    }

    public static class CardExtension
    {
        public static void AddSpecialLogAboutValidation(this Card card)
        {
            // Reports "offline" or "online" from the platform's connection flag together with the
            // card type.
            LpLogger.LOG_I($"Network status while validation - use:" + card.GetCardTypeString() + " connection:" + (Engine.Instance.Platform.NoInternetConnection ? "offline" : "online"));

        }
    }

}
