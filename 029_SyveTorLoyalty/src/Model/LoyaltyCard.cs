/*
 * Base for loyalty cards that keeps validation infos as a stack with the newest entry at index 0.
 * AddValidationInfo inserts at the front. GetLastValidationInfo and RemoveLastValidationInfo read
 * and drop that same front entry, so subclasses consume the most recently added info first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SyveTor.Content.Model;
using SyveTor.Core.Logger;

namespace SyveTor.Loyalty.Model
{
  [Serializable]
  public abstract class LoyaltyCard : Card
  {
    public readonly string TextToShowOnValidationScreen;
    public string DigitalCodeForCurrentQrCode;
    /// <summary>
    /// Public and mutable, so callers outside this class can also change the stack directly.
    /// </summary>
    public List<ValidationInformation> ValidationInfos = new List<ValidationInformation>();


    /// <summary>
    /// Priority is widened to long for the base constructor, and the base's final argument is
    /// passed as null.
    /// </summary>
    protected LoyaltyCard(int id, long version, string previewText, string textToShowOnValidationScreen, int sectionId, int priority, string imageUrl) : base(id, version, previewText, sectionId, (long) priority, imageUrl, null) {
      TextToShowOnValidationScreen = textToShowOnValidationScreen;
    }

    public ValidationInformation GetLastValidationInfo() {
      if (ValidationInfos.Count > 0) {
        return ValidationInfos[0];
      }
      return null;
    }

    public ValidationInformation[] GetAllValidationInfos() {
      // Returns a snapshot array, so later inserts or removals do not change it.
      return ValidationInfos.ToArray();
    }

    public void AddValidationInfo(ValidationInformation validationInformation) {
      ValidationInfos.Insert(0, validationInformation);
    }

    /// <summary>
    /// On an empty list it only logs an error; it does not throw.
    /// </summary>
    public void RemoveLastValidationInfo() {
      if (ValidationInfos != null && ValidationInfos.Count > 0) {
        ValidationInfos.RemoveAt(0);
      } else {
        LpLogger.LOG_E("Cant remove last validation info because no validation infos were found", null);
      }
    }

    public bool HasValidationCodes() {
      return ValidationInfos.Count > 0;
    }

    public override bool IsSpecial {
      get { return true; }
    }

    public override void WriteInRequest(XmlWriter writer) {
    }
  }
}
