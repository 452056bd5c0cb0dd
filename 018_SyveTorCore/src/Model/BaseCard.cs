/*
 * Holds the shared data and ordering rules for cards. Each card stores an id, version, priority,
 * section and preview text, and gets its preview and big images from subclass factory methods
 * called during construction. Equality and hashing depend only on the runtime type, Id and
 * Version. Two static comparators sort cards in descending rank and priority and fit the
 * Comparison delegate signature.
 */
using SyveTor.Backend.UI;
using SyveTor.Core.UI;
using SyveTor.Images.Model;
using System;
using System.Text;

namespace SyveTor.Core.Model
{
    [Serializable]
    public abstract class BaseCard : IMainScreenElement
    {
        public long Version;
        public int Id;
        public long Priority;
        public string PreviewText;
        public int SectionId;
        public LPImage PreviewImage;
        public LPImage BigImage;
        /// <summary>
        /// The constructor never assigns this, so it stays 0 unless set later; MainScreenComparator
        /// reads it.
        /// </summary>
        public int MainScreenRank;

        public abstract LPImage CreatePreviewImage(string imageUrl);

        public abstract LPImage CreateBigImage(string imageUrl);

        public abstract string GetBigSlideshowButtonText();

        public abstract MainScreenElementType GetScreenCardType(ApplicationScreenType type);

        public abstract bool IsSpecialCard();

        protected BaseCard(int id, long version, string previewText, int sectionId, long priority, string imageUrl)
        {
            Id = id;
            Version = version;
            Priority = priority;
            PreviewText = previewText;
            SectionId = sectionId;

            // These abstract overrides run inside the base constructor, before the derived
            // constructor body, so derived fields they read still hold default values.
            PreviewImage = CreatePreviewImage(imageUrl);
            BigImage = CreateBigImage(imageUrl);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" - Id: " + Id);
            sb.AppendLine(" - Name: " + PreviewText);

            return sb.ToString();
        }

        /// <summary>
        /// Priority, text, section and images are ignored, so two cards with the same Id and
        /// Version are equal.
        /// </summary>
        protected bool Equals(BaseCard other)
        {
            return Id == other.Id && Version == other.Version;
        }

        public override bool Equals(object otherCard)
        {
            if (otherCard == null) return false;
            if (ReferenceEquals(this, otherCard)) return true;
            if (otherCard.GetType() != GetType()) return false;
            return Equals((BaseCard) otherCard);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so this is (Id * 397) ^ hash(Version), using
            // the same fields as Equals.
            return Id * 397 ^ Version.GetHashCode();
        }

        /// <summary>
        /// Higher priority sorts first: priorities 5 and 3 give -1, so the card with 5 precedes the
        /// other.
        /// </summary>
        public static int PriorityComparator(BaseCard first, BaseCard second)
        {
            if(first.Priority != second.Priority)
            {
                if (first.Priority > second.Priority)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }

        public static int MainScreenComparator(BaseCard first, BaseCard second)
        {
            if(first.MainScreenRank != second.MainScreenRank)
            {
                if (first.MainScreenRank > second.MainScreenRank)
                {
                    return -1;
                }
                return 1;
            }

            // Equal ranks, including the default 0 on both, fall back to priority order.
            return PriorityComparator(first, second);
        }
    }
}
