/*
 * Keeps settings of one type keyed by their GetKey value, loaded from the children of an XML
 * element and saved as one element per setting. Each child becomes a new T through Initialize, and
 * a later entry with the same key replaces an earlier one. Loading does not call Validate. ToXml
 * does filter on Validate, and AddOrUpdateSetting skips settings that fail it, so invalid loaded
 * entries are dropped on the next save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class SettingStorage<T> where T : class, ISettingStorage, new()
    {
        private Dictionary<string, T> dictionary = new Dictionary<string, T>();


        public SettingStorage(XElement storageElements)
        {
            if (storageElements != null)
            {
                IEnumerable<XElement> settingElement = storageElements.Elements();

                foreach (XElement element in settingElement)
                {
                    T newSetting = new T();
                    newSetting.Initialize(element);
                    // For duplicate keys in the source, the last element wins.
                    addOrUpdateDictionary(newSetting);
                }
            }
        }


        public bool IsEmpty()
        {
            return dictionary.Count == 0;
        }


        private void addOrUpdateDictionary(T setting)
        {
            // A null key makes the Dictionary lookup throw ArgumentNullException.
            string key = setting.GetKey();

            if (dictionary.ContainsKey(key))
            {
                dictionary[key] = setting;
            }
            else
            {
                dictionary.Add(key, setting);
            }
        }


        public IEnumerable<XElement> ToXml()
        {
            List<XElement> xmlList = new List<XElement>();

            // Settings that fail Validate are left out, and output order follows the dictionary's
            // enumeration.
            foreach (T sheetsSetting in dictionary.Values.Where(s => s.Validate()))
            {
                xmlList.Add(new XElement(sheetsSetting.GetXmlElementName(),
                    sheetsSetting.ToXml()));
            }

            return xmlList;
        }


        public void AddOrUpdateSetting(T t)
        {
            // An invalid setting is ignored without an error, and any entry already stored under
            // its key is kept.
            if (t.Validate())
            {
                addOrUpdateDictionary(t);
            }
        }


        public T GetSetting(string key)
        {
            // A null or empty key returns null before the lookup, so no ArgumentNullException is
            // raised here.
            if (string.IsNullOrEmpty(key) ||
                !dictionary.ContainsKey(key))
            {
                return null;
            }

            return dictionary[key];
        }
    }
}
