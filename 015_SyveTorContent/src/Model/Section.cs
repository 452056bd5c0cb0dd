/*
 * Abstract base for content sections, identified by Id and Version and sorted by descending
 * Priority. GetCards asks the content module for cards on every call, filters them by the current
 * loyalty grade and keeps the result in a field that GetContentHash reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyveTor.Core.Modules;

namespace SyveTor.Content.Model
{

	[Serializable]
    public abstract class Section : IComparable<Section>
    {
        

        public int Id { get; }
        public int Priority { get; }
        public string HeaderText { get; }
        public long Version { get; }
        public string Description { get; }

        /// <summary>
        /// This field is NonSerialized, so after deserialization it stays null until GetCards runs,
        /// and GetContentHash checks for that.
        /// </summary>
        [NonSerialized]
        private List<Card> _cards = new List<Card>();

        public Section(int id, int priority, string header, long version, string description)
        {
            Id = id;
            Priority = priority;
            HeaderText = header;
            Description = description;
            Version = version;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(" - sectionId: " + Id);
            sb.AppendLine(" - version: " + Version);
            sb.AppendLine(" - text: " + HeaderText);
            return sb.ToString();
        }

        public List<Card> GetCards()
        {
            var cards = ContentModule.Instance.GetSectionCards(this);

            //Filter cards if the user has a grade
            int? grade = ContentModule.Instance.Model.CurrentTieredLoyaltyGrade;
            // With no grade set, every card is kept. With a grade, only cards visible on it
            // remain: grade 2 drops a card limited to tiers 1 and 3.
            _cards = grade == null ? cards : cards.Where(card => card.IsVisibleOnGrade(grade.Value)).ToList();
            return _cards;
        }

        public override int GetHashCode()
        {
            // * binds tighter than ^, so this is (Id * 397) ^ the Version hash.
            return Id * 397 ^ Version.GetHashCode();
        }

        protected bool Equals(Section other)
        {
            return Id == other.Id && Version == other.Version;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Section)obj);
        }

        public int GetContentHash()
        {
            // Starts at 7 and folds in each card hash with a factor of 31, so card order matters
            // and an empty or null list gives 7.
            var hash = 7;
            if (_cards != null)
                foreach (var card in _cards)
                {
                    hash = hash * 31 + card.GetHashCode();
                }
            return hash;
        }

        public int CompareTo(Section other)
        {
            if (this == other)
                return 0;
            if (other == null)
                return 1;
            return -Priority.CompareTo(other.Priority);
        }
    }

}
