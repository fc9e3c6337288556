/*
 * Holds the list of section settings, which is null until sections are loaded or the first one is
 * added. IsEmpty treats a null list and an empty list the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class SectionsClientSettings
    {
        public List<SectionClientSettings> SectionList;

        /// <summary>
        /// With the default null argument, the list stays null rather than being empty.
        /// </summary>
        public SectionsClientSettings(XElement sectionsElement = null)
        {
            SectionList = sectionsElement?.Elements("Section")?.Select(e => new SectionClientSettings(e)).ToList();
        }

        public bool IsEmpty()
        {
            return SectionList == null || SectionList.Count() == 0;
        }

        public IEnumerable<XElement> ToXml()
        {
            // Returns null when there is no list, so callers must handle a null sequence.
            return SectionList?.Select(s => s.ToXml());
        }

        public SectionClientSettings SectionById(Guid sectionGuid)
        {
            // Returns the first section with the matching id, or null when none matches.
            return SectionList?.FirstOrDefault(s => s.Id.Equals(sectionGuid));
        }

        public void AddSection(SectionClientSettings sSection)
        {
            if (SectionList == null)
            {
                SectionList = new List<SectionClientSettings>();
            }
            SectionList.Add(sSection);
        }
    }
}
