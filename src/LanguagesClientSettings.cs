/*
 * Keeps a list of language strings and a flag for showing selectable languages. The XML form is a
 * Languages element with one Language child per entry, plus a ShowSelectableLanguages attribute
 * for the flag. The XML constructor and ToXml read and write that same shape.
 */
#region Using

using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

#endregion

namespace Renraro.Model
{
    /// <summary>
    /// Remembers selected languages to keep between sessions.
    /// </summary>
    public class LanguagesClientSettings
    {
        #region Fields
        
        public DistinctList<string> LanguageList;
        public bool ShowSelectableLanguages;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves LanguageList null until SetLanguages is called, and ToXml handles that case.
        /// </summary>
        public LanguagesClientSettings()
        {           
        }

        public LanguagesClientSettings(DistinctList<string> languages, bool showSelectableLanguages = false)
        {
            SetLanguages(languages, showSelectableLanguages);
        }

        public LanguagesClientSettings(XElement languagesElement)
        {
            // Takes the text of each Language child in document order.
            LanguageList = new DistinctList<string>(languagesElement?.Elements("Language").Select(e => e.Value));
            string showSelectableLanguages = languagesElement?.Attribute("ShowSelectableLanguages")?.Value;
            // A missing attribute gives false. XmlConvert.ToBoolean accepts "true", "false", "1"
            // and "0", and throws FormatException for any other text.
            ShowSelectableLanguages = showSelectableLanguages != null && XmlConvert.ToBoolean(showSelectableLanguages);
        }

        #endregion

        #region Serialization

        public XElement ToXml()
        {
            // A null LanguageList produces a Languages element with no children. The flag
            // attribute is written every time, as "true" or "false".
            XElement xElement = new XElement("Languages", LanguageList?.Select(l => new XElement("Language", l)));
            xElement.Add(new XAttribute("ShowSelectableLanguages", ShowSelectableLanguages));
            return xElement;
        }

        #endregion

        #region SetMethods

        /// <summary>
        /// Update fields.
        /// </summary>
        public void SetLanguages(DistinctList<string> languages, bool showSelectableLanguages)
        {
            LanguageList = languages;
            ShowSelectableLanguages = showSelectableLanguages;
        }

        #endregion
    }
}
