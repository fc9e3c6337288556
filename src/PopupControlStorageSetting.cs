/*
 * Stores a named control's width and height as an ISettingStorage entry whose XML element name is
 * "Control" and whose key is the feature name. Initialize fills the fields from FeatureName, Width
 * and Height children, and ToXml writes those same children. Validate requires a non-empty name
 * and both sizes of at least 50. Size returns a value only when Validate passes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using Renraro.Model;

namespace Renraro.Model
{
    public class PopupControlStorageSetting : ISettingStorage
    {
        private string featureName;
        /// <summary>
        /// These are nullable so that a missing or unparsable size stays null, and a null size
        /// makes Validate return false.
        /// </summary>
        private int? width, height;

        public PopupControlStorageSetting()
        {
            // Empty constructor to support serialization
        }

        public PopupControlStorageSetting(string featureName, int width, int height)
        {
            this.featureName = featureName;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// The feature name is always overwritten, and becomes null when its element is missing. A
        /// width or height is changed only when its element parses, so otherwise the earlier value
        /// is kept.
        /// </summary>
        public void Initialize(XElement element)
        {
            featureName = element.Element("FeatureName")?.Value;
            int newWidth;
            if (int.TryParse(element.Element("Width")?.Value, out newWidth))
            {
                width = newWidth;
            }
            int newHeight;
            if (int.TryParse(element.Element("Height")?.Value, out newHeight))
            {
                height = newHeight;
            }
        }

        public string GetXmlElementName()
        {
            return "Control";
        }

        public string GetKey()
        {
            return featureName;
        }

        /// <summary>
        /// A null width or height is written as an empty element, and on reload int.TryParse
        /// rejects that empty text.
        /// </summary>
        public IEnumerable<XElement> ToXml()
        {
            return new List<XElement>
            {
                new XElement("FeatureName", featureName),
                new XElement("Width", width),
                new XElement("Height", height)
            };
        }

        public bool Validate()
        {
            // Example: a 49 by 200 size fails because the width is below 50, while 50 by 50
            // passes.
            return !string.IsNullOrEmpty(GetKey()) && width != null && width.Value >= 50 && height != null && height.Value >= 50;
        }

        public System.Drawing.Size? Size()
        {
            // The cast to Size? gives both branches of the conditional the same type, so an
            // invalid entry returns null instead of a zero size.
            return Validate() ? new System.Drawing.Size( width.Value, height.Value) : (System.Drawing.Size?)null;
        }
    }
}
