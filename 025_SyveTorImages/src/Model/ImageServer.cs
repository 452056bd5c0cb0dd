/*
 * Describes one image server as a URL with a priority. It has value equality on both fields and an
 * ordering that sorts higher priorities first.
 */
using System;

namespace SyveTor.Images.Model
{
    [Serializable]
    public class ImageServer : IComparable<ImageServer>
    {
        public string Url { get; }

        public int Priority { get; }

        public ImageServer(string url, int priority)
        {
            Url = url;
            Priority = priority;
        }

        public override string ToString()
        {
            return "ImageServer " +
                   "(" + Url + ", " + Priority + ")";
        }

        /// <summary>
        /// Two servers are equal only when both Url and Priority match; ProceedWithSyncResponse
        /// relies on this when comparing lists.
        /// </summary>
        protected bool Equals(ImageServer other)
        {
            return string.Equals(Url, other.Url) && Priority == other.Priority;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ImageServer)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Url contributes 0; unchecked lets the multiply wrap instead of throwing.
                return ((Url != null ? Url.GetHashCode() : 0) * 397) ^ Priority;
            }
        }

        /// <summary>
        /// Returns the negated priority comparison, so List.Sort yields descending priority. For
        /// example, priorities 1, 5, 3 sort to 5, 3, 1. A null other compares as smaller.
        /// </summary>
        public int CompareTo(ImageServer other)
        {
            if (ReferenceEquals(this, other)) return 0;
            if (ReferenceEquals(null, other)) return 1;
            // reversed 
            return -Priority.CompareTo(other.Priority);
        }
    }
}
