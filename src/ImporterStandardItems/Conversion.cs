/*
 * Maps between the ClientNumberFormat choices and NumberFormatParams separator pairs in both
 * directions.
 */
using System;

namespace Renraro.Model.ImporterStandardItems
{
    public static class Conversion
    {
        public static NumberFormatParams ConvertClientNumberFormatToNumberFormat(ClientNumberFormat? clientNumberFormat)
        {
            switch (clientNumberFormat)
            {
                // Null and None both mean no number format and give null.
                case null:
                case ClientNumberFormat.None:
                    return null;

                case ClientNumberFormat.CommaAsDecSepDotAsGroupSep:
                    return new NumberFormatParams(decimalSeparator: "," , groupSeparator: ".");

                case ClientNumberFormat.DotAsDecSepCommaAsGroupSep:
                    return new NumberFormatParams(decimalSeparator: "." , groupSeparator: ",");

                default:
                    // Reached only by a value outside the named cases, such as an integer cast to
                    // the enum.
                    throw new Exception($"Unknown {nameof(ClientNumberFormat)} '{clientNumberFormat}'");
            }
        }

        public static ClientNumberFormat ConvertNumberFormatToClientNumberFormat(NumberFormatParams numberFormat)
        {
            // The null-conditional reads let a null format fall through to None. Any other pair,
            // e.g. decimal "." with group " ", also gives None, so such a pair does not survive a
            // round trip.
            if (numberFormat?.DecimalSeparator == "," && numberFormat?.GroupSeparator == ".")
            {
                return ClientNumberFormat.CommaAsDecSepDotAsGroupSep;
            }

            if (numberFormat?.DecimalSeparator == "." && numberFormat?.GroupSeparator == ",")
            {
                return ClientNumberFormat.DotAsDecSepCommaAsGroupSep;
            }

            return ClientNumberFormat.None;
        }
    }
}
