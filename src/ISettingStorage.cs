/*
 * Contract for a setting that loads from an XML element, reports its element name and key,
 * validates itself and serializes back to XML elements.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Renraro.Model
{
    public interface ISettingStorage
    {
        void Initialize(XElement xElement);
        string GetXmlElementName();
        string GetKey();
        bool Validate();
        IEnumerable<XElement> ToXml();
    }
}
