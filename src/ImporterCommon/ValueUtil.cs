/*
 * Turns values into text for display, debug output and import. The display methods format with the
 * current culture, and ToImportString formats with the culture it is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Renraro.Model.ImporterExporterCommon;

namespace Renraro.Model.ImporterCommon
{
    public static class ValueUtil
    {
        public static string ToDisplay(this object o)
        {
            if (o == null)
            {
                return "(No value)";
            }

            if (o is double d)
            {
                // Shows up to 15 decimals with no trailing zeros, so 2.50 shows as "2.5" and 3.0
                // as "3".
                return d.ToString("0.###############");
            }

            if (o is DateTime dt)
            {
                // Drops the time of day and keeps only the date.
                return dt.Date.ToString("yyyy-MM-dd");
            }

            return o.ToString();
        }

        public static string ToDisplay(List<object> list)
        {
            // Joins with ";", so a list of 1.5 and null gives "1.5;(No value)".
            return string.Join(";", list.Select(o => ToDisplay(o)));
        }

        public static string ToDebugDisplay(object o)
        {
            // Makes control characters visible so a value stays on one line; a tab becomes \t.
            return ToDisplay(o).Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }

        public static string ToImportString(object o, CultureInfo culture)
        {
            if (o == null)
            {
                // Unlike ToDisplay, a null value stays null here instead of turning into a
                // placeholder.
                return null;
            }

            if (o is double d)
            {
                return d.ToString("0.###############", culture.NumberFormat);
            }

            if (o is DateTime dt)
            {
                // Uses the culture's short date pattern, so the same date is written differently
                // per culture.
                return dt.Date.ToString(culture.DateTimeFormat.ShortDatePattern, culture);
            }

            if (o is string s)
            {
                // Each multi-value separator is replaced with its escaped form.
                return s.Replace(CommonImportExportConstants.MultiValueSeparator, CommonImportExportConstants.EscapedMultiValueSeparator);
            }

            return o.ToString();
        }
    }
}
