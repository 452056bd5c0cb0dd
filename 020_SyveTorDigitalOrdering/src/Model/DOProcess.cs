/*
 * Models one ordering process whose localized title and description, priority, form reference and
 * zones are read by the rest of the ordering code. The zones a process exposes depend on its type:
 * delivery and catering use districts, while other types use outlets. UpdateOutlets refreshes the
 * partner outlets. If the outlet id list changed, it reloads every process before pruning this
 * process's outlets. CompareTo sorts processes so that higher priority comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.Partner;
using SyveTor.Surveys;
using SyveTor.Surveys.Model;
using Newtonsoft.Json.Linq;
using SyveTor.Core;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;

namespace SyveTor.DigitalOrdering.Model
{
    [Serializable]
    public class DOProcess : IComparable<DOProcess>
    {
        private string _title;

        private string _description;

        public int Id { get; set; }

        public string Title
        {
            get
            {
                // For eat-in with table ordering active, a fixed localized title replaces the
                // stored one, so setting Title has no visible effect in that case.
                if (Type.IsNeedToShowTsrElements())
                {
                    return Texts.I18N.TABLE_SERVICE_EATIN_TITLE;
                }
                return DigitalOrderingTexts.TryToParseMultiLanguageValue(_title);
            }

            set { _title = value; }
        }

        public string Description
        {
            get
            {
                return DigitalOrderingTexts.TryToParseMultiLanguageValue(_description);
            }

            set { _description = value; }
        }

        public DoProcessType Type { get; set; }

        public long Priority { get; set; }

        /// <summary>
        /// Casting Outlets to the base zone type lets both branches of the conditional share one
        /// type.
        /// </summary>
        public IEnumerable<BaseDOZone> Zones => Type.IsDeliveryOrCatering() ? Districts : (IEnumerable<BaseDOZone>) Outlets;

        public List<DODistrict> Districts { get; set; } = new List<DODistrict>();

        public List<DOOutlet> Outlets { get; set; } = new List<DOOutlet>();

        public int FormId { get; set; }

        public long FormVersion { get; set; }

        public Survey Form => SurveysModule.Instance.GetSurveyFromModel(FormId);

        public async Task<bool> UpdateOutlets()
        {
            if (Type.IsDeliveryOrCatering())
            {
                return true;
            }

            // Captures the outlet ids before the refresh so that a change can be detected
            // afterwards.
            var beforePartnersList = PartnerModule.Instance.Outlets.Select(o => o.Id).ToList();

            if (!(await PartnerModule.Instance.UpdatePartnerAsync(true)).Ok)
            {
                return false;
            }

            var afterPartnersList = PartnerModule.Instance.Outlets.Select(o => o.Id).ToList();
            // SequenceEqual compares element by element in order, so a reordering alone also
            // counts as a change.
            if (!beforePartnersList.SequenceEqual(afterPartnersList))
            {
                LpLogger.LOG_W("Outlets was changed");
                if (!(await DigitalOrderingModule.Instance.UpdateProcesses(true)).IsResponseEnsured)
                {
                    return false;
                }

                // Runs only after the process reload succeeds, and removes outlets whose Outlet is
                // no longer among the partner outlets.
                Outlets.RemoveAll(o => !PartnerModule.Instance.Outlets.Contains(o.Outlet));
            }

            return true;
        }

        public override string ToString()
        {
            return $"Process: {Type} [{Id}]";
        }

        /// <summary>
        /// Needed for ordering by descending
        /// </summary>
        public int CompareTo(DOProcess other)
        {
            if (ReferenceEquals(this, other)) 
                return 0;
            // A null other sorts before this instance.
            if (other == null) 
                return 1;
            // Negated so that larger priorities come first: for priorities 5 and 2, 5.CompareTo(2)
            // is 1, negated to -1, so 5 sorts ahead of 2.
            return -Priority.CompareTo(other.Priority);
        }
    }
}
