/*
 * Holds the serializable list of sections and a nullable loyalty grade, with lookup and removal by
 * section Id. Adding refuses a section already in the list and logs a warning. UpdateSection
 * replaces a section by removing every entry with its Id and then appending it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;

namespace SyveTor.Content {
    [Serializable]
    public class ContentModel : IModuleModel {
        public int CacheVersion => 9;

        public List<Section> Sections { get; } = new List<Section>();

        public int? CurrentTieredLoyaltyGrade = null;

        public Section GetSection(int id) {
            return Sections.FirstOrDefault(s => s.Id == id);
        }

        public void RemoveSection(int sectionId) {
            Sections.RemoveAll(section => section.Id == sectionId);
        }

        public void AddSection(Section section)
        {
            // Contains uses Section's equality, not its Id, so whether another instance with the
            // same Id is refused depends on how Section defines Equals.
            if(Sections.Contains(section))
                Core.Logger.LpLogger.LOG_W("Can't add section to the model! " + section?.ToString() +" already exists.");
            else
                Sections.Add(section);
        }

        public void UpdateSection(Section sectionToUpdate) {
            // Removing first clears every entry with that Id so the add is not refused; the
            // updated section ends up at the end of the list.
            RemoveSection(sectionToUpdate.Id);
            AddSection(sectionToUpdate);
        }
    }
}
