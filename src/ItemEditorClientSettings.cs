/*
 * Remembers, for each tab, which view groups are collapsed, and stores a saved height for each
 * named feature control. Both maps are filled from XML in the constructor, changed through the get
 * and set methods, and written back by ToXml in the same shape the constructor reads. A view group
 * counts as collapsed only when its id is listed under its tab id, so expanded groups are never
 * stored. The special NoViewGroupId is skipped on load, ignored by the setter and always reported
 * as expanded.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class ItemEditorClientSettings
    {
        /// <summary>
        /// Maps a tab id to the ids of its collapsed view groups. Expanding the last group of a tab
        /// removes that id from the list but leaves the tab key in place. That key still makes
        /// IsEmpty return false and is still written by ToXml as an empty TopViewGroup.
        /// </summary>
        private Dictionary<Guid, DistinctList<Guid>> collapsedDictionary;
        /// <summary>
        /// Maps a feature name to a saved control height. Names loaded from XML are never null or
        /// empty.
        /// </summary>
        private Dictionary<string, int> controlHeights;

        /// <summary>
        /// Any group not listed under its tab reads as expanded, including groups under tabs that
        /// have no entry at all.
        /// </summary>
        public CollapseState ViewGroupCollapseState(Guid tabId, Guid viewGroupId)
        {
            if (viewGroupId == ClientSettingsStatic.NoViewGroupId )
            {
                return CollapseState.Expanded; //Collapsing "no viewGroup" bar is not possible
            }
            if (isInDictionary(tabId, viewGroupId))
            {
                return CollapseState.Collapsed;
            }
            return CollapseState.Expanded;
        }

        /// <summary>
        /// Only changes stored state when the requested state differs from the current one, so
        /// repeating a call has no further effect. The list for a tab is created on the first
        /// collapse in that tab.
        /// </summary>
        public void SetViewGroupCollapseState(Guid tabId, Guid viewGroupId, CollapseState collapseState)
        {
            if (viewGroupId == ClientSettingsStatic.NoViewGroupId)
            {
                return;
            }
            if (collapseState == CollapseState.Expanded && isInDictionary(tabId, viewGroupId))
            {
                collapsedDictionary[tabId].Remove(viewGroupId);
            }
            if (collapseState == CollapseState.Collapsed && !isInDictionary(tabId, viewGroupId))
            {
                if (!collapsedDictionary.ContainsKey(tabId))
                {
                    collapsedDictionary.Add(tabId, new DistinctList<Guid>());
                }
                collapsedDictionary[tabId].Add(viewGroupId);
            }
        }

        /// <summary>
        /// ContainsKey is checked first so that the indexer is never reached for an unknown tab,
        /// where it would throw KeyNotFoundException.
        /// </summary>
        private bool isInDictionary(Guid tabId, Guid viewGroupId)
        {
            return (collapsedDictionary.ContainsKey(tabId) &&  collapsedDictionary[tabId].Contains(viewGroupId));
        }

        /// <summary>
        /// Returns null when the feature was neither loaded nor set. This lets callers tell "no
        /// saved height" apart from any real height, including zero.
        /// </summary>
        public int? GetControlHeightForFeature(string featureName)
        {
            if (!controlHeights.ContainsKey(featureName))
            {
                return null;
            }
            return controlHeights[featureName];
        }

        /// <summary>
        /// The key is tested first because Dictionary.Add throws on an existing key, so a second
        /// save for the same feature overwrites the first.
        /// </summary>
        public void SetControlHeightForFeature(string featureName, int controlHeight)
        {
            if (controlHeights.ContainsKey(featureName))
            {
                controlHeights[featureName] = controlHeight;
            }
            else
            {
                controlHeights.Add(featureName, controlHeight);
            }
        }

        /// <summary>
        /// A null element is allowed: the null-conditional lookups give null, both sections are
        /// skipped, and both maps start empty.
        /// </summary>
        public ItemEditorClientSettings(XElement itemEditorSettingsElement)
        {
            collapsedDictionary = new Dictionary<Guid, DistinctList<Guid>>();
            XElement collapsedViewGroupsElement = itemEditorSettingsElement?.Element("CollapsedViewGroups");
            if (collapsedViewGroupsElement != null)
            {
                foreach (XElement topViewGroupElement in collapsedViewGroupsElement.Elements("TopViewGroup"))
                {
                    Guid tabId;
                    // A TopViewGroup with a missing or unparsable id attribute is skipped together
                    // with all of its ViewGroup children.
                    if (Guid.TryParse(topViewGroupElement.Attribute("id")?.Value, out tabId))
                    {
                        // Two TopViewGroup elements with the same id are merged into one list
                        // instead of throwing on a duplicate key.
                        if (!collapsedDictionary.ContainsKey(tabId))
                        {
                           collapsedDictionary.Add(tabId, new DistinctList<Guid>());
                        }
                        DistinctList<Guid> thisDistinctList = collapsedDictionary[tabId];
                        foreach (XElement viewGroupElement in topViewGroupElement.Elements("ViewGroup"))
                        {
                            Guid viewGroupId;
                            if (Guid.TryParse(viewGroupElement.Attribute("id")?.Value, out viewGroupId))
                            {
                                if (viewGroupId != ClientSettingsStatic.NoViewGroupId)
                                {
                                    thisDistinctList.Add(viewGroupId);
                                }
                            }
                        }
                    }
                }
            }

            controlHeights = new Dictionary<string, int>();
            XElement controlHeightsElement = itemEditorSettingsElement?.Element("ControlHeights");
            if (controlHeightsElement != null)
            {
                foreach (XElement featureNameElement in controlHeightsElement.Elements("FeatureHeight"))
                {
                    string featureName = featureNameElement.Attribute("name")?.Value;
                    // Entries with a missing or empty name, or with a height that int.TryParse
                    // rejects, are dropped silently.
                    if (!string.IsNullOrEmpty(featureName))
                    {
                        int height;
                        if (int.TryParse(featureNameElement.Attribute("height")?.Value, out height))
                        {
                            // Dictionary.Add throws ArgumentException if the same feature name
                            // appears in two FeatureHeight elements of the input.
                            controlHeights.Add(featureName, height);
                        }
                    }
                }
            }
        }

        public bool IsEmpty()
        {
            return collapsedDictionary.Count == 0 && controlHeights.Count == 0;
        }

        /// <summary>
        /// Always returns exactly two elements, CollapsedViewGroups and ControlHeights, even when
        /// both are empty. The Guid and integer attributes are written in forms that the
        /// constructor's Guid.TryParse and int.TryParse accept.
        /// </summary>
        public IEnumerable<XElement> ToXml()
        {
            List<XElement> elementsToReturn = new List<XElement>();
            XElement collapsedViewGroupsElement = new XElement("CollapsedViewGroups");
            foreach (var tabwiseDict in collapsedDictionary)
            {
                XElement topViewGroupElement = new XElement("TopViewGroup", new XAttribute("id", tabwiseDict.Key));
                collapsedViewGroupsElement.Add(topViewGroupElement);
                foreach (Guid viewGroupId in collapsedDictionary[tabwiseDict.Key])
                {
                    topViewGroupElement.Add(new XElement("ViewGroup", new XAttribute("id", viewGroupId)));
                }
            }
            elementsToReturn.Add(collapsedViewGroupsElement);

            XElement controlHeightsElement = new XElement("ControlHeights");
            foreach (System.Collections.Generic.KeyValuePair<string, int> keyValuePair in controlHeights)
            {
                string name = keyValuePair.Key;
                int height = keyValuePair.Value;
                controlHeightsElement.Add(new XElement("FeatureHeight", new XAttribute("name", name), new XAttribute("height", height)));
            }
            elementsToReturn.Add(controlHeightsElement);

            return elementsToReturn;
        }
    }
}
