/*
 * Joins the quoted display forms of a list with semicolons; for example, item ids 3 and 5 give
 * "3;5".
 */
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model.ImporterCommon {
    public static class ImportValueUtil {
        public static string ToDisplay(this List<ImportValue> importValues) {
            return string.Join(";", importValues.Select(iv => iv.ToDisplay(Quotes.WithQuotes)));
        }
    }
}
