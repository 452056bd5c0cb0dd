/*
 * A loyalty card that grants a fixed discount percent. Validate consumes the card's newest
 * validation info and builds a QR code string with the V7 or V4 generator, depending on a feature
 * flag. It then records a Pending in the loyalty model and starts a save. That save call is not
 * awaited here.
 */
using System;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Utils;
using SyveTor.Texts;

namespace SyveTor.Loyalty.Model
{
  [Serializable]
  public class DiscountCard : LoyaltyCard
  {
    public readonly int DiscountPercent;

    public DiscountCard(int id, long version, string previewText, string textToShowOnValidationScreen, int discountPercent, int sectionId, int priority, string imageUrl) : base(id, version, previewText, textToShowOnValidationScreen, sectionId, priority, imageUrl) {
      DiscountPercent = discountPercent;
    }

    /// <summary>
    /// Returns null when no validation info is stored. Returns an empty string when the generator
    /// gives no code. Otherwise it returns the code.
    /// </summary>
    public string Validate()
    {
      LpLogger.LOG_D("Trying to validate : " + this, null);

      ValidationInformation vi = GetLastValidationInfo();
      if (vi == null) {
        LpLogger.LOG_E("Validation code for DiscountCard is null", null);
        return null;
      }
      // Removal happens before generation, so the info is consumed even when the generated code
      // turns out empty.
      RemoveLastValidationInfo();

      string code;

      if(Core.Engine.Instance.IsFeatureActive("xpient_short_qrcode_prefix"))
      {
        code = QRCodeGeneratorV7.GenerateDiscountCardQrcodeString(Id, DiscountPercent, vi);        
      } else {
        code = QRCodeGeneratorV4.GenerateDiscountCardQrcodeString(Id, DiscountPercent, vi);
      }

      if(string.IsNullOrEmpty(code)) {
        return string.Empty;
      }

      // The pending is stamped with server UTC time in milliseconds and keeps the same code that
      // is returned to the caller.
      Pending pending = Pending.CreateDiscountCardPending(Id, DiscountPercent, vi, LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow), code);
      DigitalCodeForCurrentQrCode = null;
      LoyaltyModule.Instance.Model.Pendings.Add(pending);
      LoyaltyModule.Instance.SaveAsync();
      LpLogger.LOG_I("Validate DiscountCard with pending: " + pending, null);
      this.AddSpecialLogAboutValidation();

      return code;
    }

    public override string ActionButtonText {
      get { 
        return I18N.DC_SLIDESHOW_SECTION_ACTION_TEXT; 
      } 
    }

    public override string GetCardTypeString() {
      return "discountcard";
    }

    public override void OnClicked()
    {
      LoyaltyModule.Instance.Controller.OnClickedAsync(this);
    }
  }
}
