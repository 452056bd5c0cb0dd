/*
 * Holds a modifier group's JSON data: its display fields, its min, max and free constraints, and
 * one ModifierSetting per modifier. Each setting links a modifier id to its default selection and
 * sort order, which CartGroupModifier reads to seed its cart modifiers. Description keeps the raw
 * value and turns it into the current language on every read.
 */
using System;
using System.Collections.Generic;
using SyveTor.DigitalOrdering.Utils;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    [Serializable]
    public class GroupModifierData : BaseEntityData
    {
        private string _description;

        [JsonProperty("collapsibility")]
        public Collapsibility Collapsibility { get; set; }

        [JsonProperty("basedOnModifierGroupId")]
        public string BasedOnModifierGroupId { get; set; }
        
        [JsonProperty("description")]
        public string Description { 
            get => DigitalOrderingTexts.TryToParseMultiLanguageValue(_description); 
            set => _description = value;
        }

        [JsonProperty("sortOrder")]
        public long SortOrder { get; set; }

        /// <summary>
        /// The initializers keep Min, Max and Free non-null when their JSON keys are missing, as
        /// long as the JSON does not give an explicit null.
        /// </summary>
        [JsonProperty("min")]
        public Constraint Min { get; set; } = new Constraint();

        [JsonProperty("max")]
        public Constraint Max { get; set; } = new Constraint();

        [JsonProperty("free")]
        public Constraint Free { get; set; } = new Constraint();

        [JsonProperty("modifiers")]
        public List<ModifierSetting> ModifierSettings { get; set; } = new List<ModifierSetting>();

        [Serializable]
        public class ModifierSetting
        {
            [JsonProperty("selected")]
            public bool Selected { get; set; }

            [JsonProperty("modifierId")]
            public string ModifierId { get; set; }

            [JsonProperty("sortOrder")]
            public long SortOrder { get; set; }
        }
    }
}
