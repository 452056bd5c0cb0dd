using System;

namespace SyveTor.Languages.Model
{
    /// <summary>
    /// Object to contain a Country-Language info.
    /// </summary>
    [Serializable]
    public sealed class Language
    {
        #region Constants and Definitions

        /// <summary>
        /// The target language.
        /// </summary>
        public readonly int Id;

        /// <summary>
        /// The name language field.
        /// </summary>
        public readonly string Name;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Language"/> class.
        /// </summary>
        /// <param name="id">Country-Language identifier.</param>
        /// <param name="name">Name language.</param>
        public Language(int id, string name)
        {
            // The readonly fields keep a Language fixed once built; a change means making a new
            // instance.
            Id = id;
            Name = name;
        }

        /// <summary>
        /// Returns the module title.
        /// </summary>
        /// <returns>
        /// Return Country.
        /// </returns>
        public string GetTitle()
        {
            // Returns the server-provided name, which was trimmed when it was parsed.
            return Name;
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Meant for logs only, e.g. "Language (English, 3)".
            return "Language (" + Name + ", " + Id + ")";
        }
    }
}
