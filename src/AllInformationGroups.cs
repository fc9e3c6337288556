/*
 * Holds three separate lists of InformationGroup, one each for top view, view and security groups,
 * each starting empty so callers can add to it at once.
 */
using System.Collections.Generic;
using Renraro.Localization;

namespace Renraro.Model
{
    public class AllInformationGroups
    {
        public List<InformationGroup> TopViewGroups { get; set; } = new List<InformationGroup>();
        public List<InformationGroup> ViewGroups { get; set; } = new List<InformationGroup>();
        public List<InformationGroup> SecurityGroups { get; set; } = new List<InformationGroup>();
    }
}
