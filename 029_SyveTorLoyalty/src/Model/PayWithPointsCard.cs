/*
 * A card that lets the user pay part of a purchase with loyalty points. The rate is converted both
 * ways: AmountLimit floors points into currency, and PointsToSpend ceils currency back into
 * points. Validate consumes the newest validation info. If "multicode" is active, it combines a
 * bonus-card pending and a pay-with-points pending into one QR code. Otherwise it builds a single
 * pay-with-points code. After that it deducts the points and starts a sync.
 */
using System;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Utils;
using SyveTor.Texts;
using SyveTor.Core.Logger;
using System.Collections.Generic;
using SyveTor.Partner.Utils;
using SyveTor.Partner;

namespace SyveTor.Loyalty.Model
{
  [Serializable]
  public class PayWithPointsCard : LoyaltyCard
  {
    public readonly int PurchaseMin;
    public readonly int PurchaseMax;
    public readonly int Multiplier;
    public readonly string ShortTitle;
    public readonly string Description;
    public readonly string SumEnterText;
    public readonly string QRCodeScreenText;
    public readonly double PointsToAmountConversionRate;

    private bool AllowSkipSyncSections {
      get {
        return PartnerModule.Instance.SpecificSettings.AllowSkipSyncTag();
      }
    }

    public string PriceInCurrencyLimit
    {
      get
      {
        // Passes AmountLimit and Multiplier to PurchaseAmount.IncreaseCurrencyRanc to produce the
        // string.
        return PurchaseAmount.IncreaseCurrencyRanc(this.AmountLimit, Multiplier);
      }
    }

    public double AmountToPointsConversionRate
    {
      get
      {
        // Reciprocal of the stored rate; a rate of 0 gives positive infinity under double
        // division.
        return 1.0/PointsToAmountConversionRate;
      }
    }

    public int AmountLimit
    {
      get
      {
        // Floors, so the limit never exceeds what the points cover; for example, 1234 points at
        // rate 0.01 gives 12.34, which floors to 12.
        return (int) Math.Floor(LoyaltyModule.Instance.GetPointsAmount() * this.PointsToAmountConversionRate);
      }
    }

    public int PointsToSpend(int enteredSum)
    {
      // Ceils, so fractional points round up; for example, rate 0.3 gives about 3.333, and a sum
      // of 10 gives 33.33, which rounds up to 34 points.
      return (int) Math.Ceiling(enteredSum * this.AmountToPointsConversionRate);
    }

    public PayWithPointsCard(int id, long version, string previewText, string textToShowOnValidationScreen, int sectionId, int priority, int purchaseMin, int purchaseMax, int multiplier, string shortTitle, string description, string sumEnterText, string qrCodeScreenText, float pointsToAmountConversionRate, string imageUrl) : base(id, version, previewText, textToShowOnValidationScreen, sectionId, priority, imageUrl) {
      PurchaseMin = purchaseMin;
      PurchaseMax = purchaseMax;
      Multiplier = multiplier;
      ShortTitle = shortTitle;
      Description = description;
      SumEnterText = sumEnterText;
      QRCodeScreenText = qrCodeScreenText;
      // The float argument is widened to double, so a value such as 0.1f is stored as
      // 0.100000001490116.
      PointsToAmountConversionRate = pointsToAmountConversionRate;
    }

    /// <summary>
    /// Returns null when this card or the bonus card lacks validation info, an empty string when
    /// code generation yields nothing, and otherwise the code. Pendings, point deduction and sync
    /// happen only on the last outcome.
    /// </summary>
    public string Validate(PurchaseAmount amount)
    {
      LpLogger.LOG_D("Trying to validate (with amount " + amount + ") : " + this, null);

      ValidationInformation vi = this.GetLastValidationInfo();
      if (vi == null)
      {
        LpLogger.LOG_E("Validation code for PayWithPointsCard is null", null);
        return null;
      }
      RemoveLastValidationInfo();

      int pointsToSpend = PointsToSpend(amount.Amount);  

      Pending pending;
      string code;

      if (Core.Engine.Instance.IsFeatureActive("multicode"))
      {

        List<Pending> pendings = new List<Pending>();

        // bonus card info retrieve
        var bonusCard = LoyaltyModule.Instance.Model.BonusCard;
        // By this point this card's own validation info has already been removed.
        var bonusCardVi = bonusCard.GetLastValidationInfo();
        if (bonusCardVi == null) {
          LpLogger.LOG_E("Validation code for BonusCard is null", null);
          return null;
        }
        bonusCard.RemoveLastValidationInfo();

        // This first bonus pending has no digital code and serves only as input to the QR
        // generator; its UseTimestamp is reused below.
        Pending pendingBonusCard = Pending.CreateBonusCardPending(bonusCard.Id, 0, bonusCard.Multiplier, bonusCardVi, LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow), ""); // note: "" - has no digital code in QrCode of multicode 

        pendings.Add(pendingBonusCard);

        Pending payWithPointsPending = Pending.CreatePayWithPointsCardPending(this.Id, amount.Amount, this.Multiplier, vi, LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow), "", pointsToSpend);

        pendings.Add(payWithPointsPending);

        if(Core.Engine.Instance.IsFeatureActive("xpient_short_qrcode_prefix"))
        {
          code = QRCodeGeneratorV7.GenerateQrCode(pendings, bonusCard.Multiplier, pendingBonusCard.UseTimestamp);
          if(string.IsNullOrEmpty(code)) {
            return string.Empty;
          }

        } else {
          // As in the V7 branch, an empty code returns before pendings are recorded and points
          // are deducted.
          code = QRCodeGeneratorV5.GenerateQrCode(pendings, bonusCard.Multiplier, pendingBonusCard.UseTimestamp);
          if(string.IsNullOrEmpty(code)) {
            return string.Empty;
          }
        }

        // Rebuilt with the same timestamp but carrying the generated code.
        pending = Pending.CreateBonusCardPending(bonusCard.Id, 0, bonusCard.Multiplier, bonusCardVi, pendingBonusCard.UseTimestamp, code); // code is a multicode digital code
        // Drops the codeless placeholder, so the model receives the pay-with-points pending
        // followed by the code-bearing bonus pending.
        pendings.Remove(pendingBonusCard);

        LoyaltyModule.Instance.Model.Pendings.AddRange(pendings);
        LoyaltyModule.Instance.Model.Pendings.Add(pending);

      } else 
      {
        if(Core.Engine.Instance.IsFeatureActive("xpient_short_qrcode_prefix"))
        {
          // Recomputes PointsToSpend with the same input, which matches pointsToSpend.
          code = QRCodeGeneratorV7.GeneratePayWithPointsQrcodeString(this.Id, amount.Amount, PointsToSpend(amount.Amount), this.Multiplier, vi);
        } else {
          code = QRCodeGeneratorV4.GeneratePayWithPointsQrcodeString(this.Id, amount.Amount, PointsToSpend(amount.Amount), this.Multiplier, vi);
        }

        if(string.IsNullOrEmpty(code)) {
          return string.Empty;
        }
        

        pending = Pending.CreatePayWithPointsCardPending(this.Id, amount.Amount, this.Multiplier, vi, LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow), code, pointsToSpend);

        LoyaltyModule.Instance.Model.Pendings.Add(pending);
      }


      DigitalCodeForCurrentQrCode = null;

      // Subtracts the points computed before any pending was built.
      LoyaltyModule.Instance.SetPointsAmount(LoyaltyModule.Instance.GetPointsAmount() - pointsToSpend, true);

      LpLogger.LOG_I("Validate PayWithPointsCard with pending: " + pending, null);
      this.AddSpecialLogAboutValidation();

      LpLogger.LOG_I("initiating sync because of: PaywithPointsCard.Validate()", null);
      // With the partner setting on, the two skip flags are combined with a bitwise OR; otherwise
      // the partial card-validation sync is used.
      var syncType = AllowSkipSyncSections ? Core.Sync.SyncType.skipSectionsSync | Core.Sync.SyncType.skipStoreFileLoad : Core.Sync.SyncType.partialSyncForCardValidation;
      Core.Engine.Instance.Sync(syncType);   

      return code;
    }

    public override string ActionButtonText {
      get {
        return I18N.PWP_SLIDESHOW_SECTION_ACTION_TEXT; 
      }
    }

    public override string GetCardTypeString() {
      return "pay-with-points-card";
    }

    public override void OnClicked() {
      LoyaltyModule.Instance.Controller.OnClickedAsync(this);
    }
  }
}
