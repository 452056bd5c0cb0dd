/*
 * Abstract base for a content card holding identity, version, priority, section link, images, open
 * and hidden state, and tier lists. Subclasses supply the type string and the click behaviour.
 * Cards sort by descending Priority and are equal when type, Version, Id and PreviewText match.
 * Each card writes a compact coupon element into requests.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SyveTor.Core.Utils;
using SyveTor.Images;
using SyveTor.Images.Model;
using SyveTor.Texts;

namespace SyveTor.Content.Model
{
    [Serializable]
    public abstract class Card : IComparable<Card>
    {
        
        public long Version;     
        public readonly int Id;
        public long Priority;
        public readonly string PreviewText;
        public int SectionId;
        public LPImage PreviewImage;
        public LPImage BigImage;   
        public bool WasOpened;
        public States State;
        public long ExpirationTimestamp;
        public readonly string ShortDescription;
        public ActualPeriod ActualPeriod;
        public bool WasUsedInMessageWithCard { get; set; }

        public List<int> RequiredTierGrades = new List<int>();
        public List<int> AvailableOnTiers = new List<int>();

        /// <summary>
        /// Every card starts Shown and unopened with no expiration, and its preview image is built
        /// from imageUrl with a placeholder.
        /// </summary>
        protected Card(int id, long version, string previewText, int sectionId, long priority, string imageUrl, string shortDescription = null)
        {
            ShortDescription = shortDescription;
            Id = id;
            Version = version;
            Priority = priority;
            PreviewText = previewText;
            SectionId = sectionId;
            WasOpened = false;
            State = States.Shown;
            ExpirationTimestamp = 0;
            PreviewImage = ImageFactory.Preview(imageUrl, "card-image")
                                       .PlaceHolder()
                                       .Build();
        }

        public virtual bool IsSpecial => false;

        public virtual void WriteInRequest(XmlWriter writer)
        {
            // The element is named coupon for every card type, and the type travels in the type
            // attribute.
            writer.WriteStartElement("coupon");
            writer.WriteAttributeString("type", GetCardTypeString());
            writer.WriteAttributeString("card-id", Id.ToString());
            writer.WriteAttributeString("version", Version.ToString());
            writer.WriteAttributeString("section-id", SectionId.ToString());
            writer.WriteAttributeString("was-opened", WasOpened ? "true" : "false");
            writer.WriteEndElement();
        }

        public virtual string ActionButtonText => I18N.MORE_INFO;

        public enum States
        {
            Shown, Hidden,
        }

        public abstract string GetCardTypeString();
        public abstract void OnClicked();

        /// <summary>
        /// Priority, SectionId and State take no part, so a card whose priority changed still
        /// equals its earlier copy.
        /// </summary>
        protected bool Equals(Card other)
        {
            return Version == other.Version && Id == other.Id && PreviewText == other.PreviewText;
        }

        public override bool Equals(object otherCard)
        {
            if (otherCard == null) return false;
            if (ReferenceEquals(this, otherCard)) return true;
            // The runtime types must match, so cards of different subclasses that share an Id are
            // never equal.
            if (otherCard.GetType() != GetType()) return false;
            return Equals((Card)otherCard);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same three fields that Equals compares, and unchecked lets the
                // multiply by 397 wrap instead of throwing.
                var hashCode = Version.GetHashCode();
                hashCode = (hashCode * 397) ^ Id;
                hashCode = (hashCode * 397) ^ (PreviewText != null ? PreviewText.GetHashCode() : 0);
                return hashCode;
            }
        }

        public int CompareTo(Card other)
        {
            // Card does not overload ==, so this is a reference check and distinct but equal cards
            // go on to the priority comparison.
            if (this == other)
                return 0;
            if (other == null)
                return 1;
            // The result is negated so that sorting puts higher Priority first: 10 comes before 5.
            return -Priority.CompareTo(other.Priority);
        }

        public override string ToString()
        {
            return "Card: " + Id + " " + GetCardTypeString();
        }

        public bool IsVisibleOnGrade(int grade)
        {
            // A card with no listed tiers is visible on any grade; otherwise the grade must be in
            // the list. RequiredTierGrades below follows the same rule for unlocking.
            return AvailableOnTiers.IsNullOrEmpty() || AvailableOnTiers.Contains(grade);
        }

        public bool IsUnlockedForGrade(int grade)
        {
            return RequiredTierGrades.IsNullOrEmpty() || RequiredTierGrades.Contains(grade);
        }
    }
}
