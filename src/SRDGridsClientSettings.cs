/*
 * Holds per-feature grid settings that are read from XML and written back in the same shape.
 * SRDGridsClientSettings builds one SSRDFeatureClientSettings for each "SRDFeature" child element.
 * Each of those reads a FeatureID and an optional Grid element, which GridClientSettings parses.
 * On output, each feature's element list is wrapped in a new "SRDFeature" element. The feature
 * list stays null until a source element or AddSRDFeature supplies one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class SSRDFeatureClientSettings
    {
        public GridClientSettings Grid = null;
        public int FeatureID = 0;

        public SSRDFeatureClientSettings(int featureID)
        {
            this.FeatureID = featureID;
        }

        public SSRDFeatureClientSettings(XElement featureElement)
        {
            // A missing FeatureID element makes .Value throw NullReferenceException, and a
            // non-numeric value makes int.Parse throw FormatException.
            FeatureID = int.Parse(featureElement.Element("FeatureID").Value);
            XElement gridElement = featureElement.Element("Grid");

            if (gridElement == null)
            {
                // backwards compatibility
                gridElement = featureElement.Element("ItemEditor")?.Element("Grid");
            }

            // Grid stays null when neither location holds a Grid element, and ToXml then writes
            // only the FeatureID.
            Grid = gridElement != null ? new GridClientSettings(gridElement) : null;
        }

        public IEnumerable<XElement> ToXml()
        {
            // A null Grid leaves a null entry in the list; XElement content skips nulls, so the
            // wrapping element gets only FeatureID.
            return new List<XElement>()
            {
                new XElement("FeatureID", FeatureID),
                (Grid != null) ? new XElement("Grid", Grid.ToXml()) : null,
            };
        }
    }

    public class SRDGridsClientSettings
    {
        /// <summary>
        /// Null when the constructor got no element; IsEmpty treats null and an empty list the same
        /// way.
        /// </summary>
        public List<SSRDFeatureClientSettings> SRDFeatureList;

        public SRDGridsClientSettings(XElement srdFeatureElements = null)
        {
            this.SRDFeatureList = srdFeatureElements?.Elements("SRDFeature")?.Select(e => new SSRDFeatureClientSettings(e))?.ToList();
        }

        public bool IsEmpty()
        {
            return SRDFeatureList == null || SRDFeatureList.Count == 0;
        }

        public IEnumerable<XElement> ToXml()
        {
            // Returns null rather than an empty sequence when the list is null.
            return SRDFeatureList?.Select(s => new XElement("SRDFeature", s.ToXml()));
        }

        public SSRDFeatureClientSettings SRDFeatureByID(int featureID)
        {
            // Returns the first match when IDs repeat, and null when the list is null or nothing
            // matches.
            return SRDFeatureList?.FirstOrDefault(s => s.FeatureID.Equals(featureID));
        }

        public void AddSRDFeature(SSRDFeatureClientSettings sSRDFeature)
        {
            // The list is created on first add; nothing checks for duplicates, so a second feature
            // with the same ID is never found by SRDFeatureByID.
            if (SRDFeatureList == null) SRDFeatureList = new List<SSRDFeatureClientSettings>();
            SRDFeatureList.Add(sSRDFeature);
        }
    }
}
