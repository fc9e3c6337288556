/*
 * Remembers, under a feature name key, whether a scene selector's categorizer is open. As an
 * ISettingStorage entry it uses the XML element name "SceneSelector" with Name and CategorizerOpen
 * children.
 */
#region Using

using System.Collections.Generic;
using System.Xml.Linq;

#endregion

namespace Renraro.Model
{
    public class SceneSelectorStorageSetting : ISettingStorage
    {
        private string featureName;
        /// <summary>
        /// This is false after the parameterless constructor, and it stays false if Initialize
        /// finds no parsable value.
        /// </summary>
        public bool CategorizerOpen { get; private set; }
        public SceneSelectorStorageSetting()
        {
            // Empty constructor to support serialization
        }

        public SceneSelectorStorageSetting(string featureName, bool categorizerOpen)
        {
            this.featureName = featureName;
            this.CategorizerOpen = categorizerOpen;
        }

        /// <summary>
        /// bool.TryParse ignores letter case, so "True" is accepted. On failure the earlier value
        /// is kept.
        /// </summary>
        public void Initialize(XElement element)
        {
            featureName = element.Element("Name")?.Value;
            bool newCategorizerOpen;
            if (bool.TryParse(element.Element("CategorizerOpen")?.Value, out newCategorizerOpen))
            {
                this.CategorizerOpen = newCategorizerOpen;
            }
        }

        public string GetXmlElementName()
        {
            return "SceneSelector";
        }

        public string GetKey()
        {
            return this.featureName;
        }

        public IEnumerable<XElement> ToXml()
        {
            // CategorizerOpen is written as "true" or "false", which bool.TryParse reads back.
            return new List<XElement>
            {
                new XElement("Name", featureName),
                new XElement("CategorizerOpen", CategorizerOpen)
            };
        }

        /// <summary>
        /// Every entry is accepted, even one with a null or empty key.
        /// </summary>
        public bool Validate()
        {
            return true; // No REAL validation possible
        }
    }
}
