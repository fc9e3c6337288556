/*
 * Reads optional child elements of a settings element by name, returning the given default when
 * either the parent or the named child is missing.
 */
using System.Xml.Linq;

namespace Renraro.Model
{
    public static class SettingHelper
    {
        public static bool GetBooleanFromSetting(XElement settingElement, string name, bool defaultValue)
        {
            string valueStr = settingElement?.Element(name)?.Value;
            if (valueStr == null)
            {
                return defaultValue;
            }

            // Only the exact lowercase text "true" gives true; "True" or "1" gives false, not the
            // default.
            return (valueStr == "true");
        }


        public static int GetIntFromSetting(XElement settingElement, string name, int defaultValue)
        {
            string valueStr = settingElement?.Element(name)?.Value;
            if (valueStr == null)
            {
                return defaultValue;
            }

            // A present but empty or non-numeric element throws FormatException instead of
            // returning the default.
            return int.Parse(valueStr);
        }


        public static string GetStringFromSetting(XElement settingElement, string name, string defaultValue = null)
        {
            // An empty element returns "" and not the default, because only null triggers the
            // fallback.
            return settingElement?.Element(name)?.Value ?? defaultValue;
        }
    }
}
