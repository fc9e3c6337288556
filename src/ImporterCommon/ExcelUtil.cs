/*
 * Converts a 1-based column number into spreadsheet column letters, and zero or a negative number
 * gives an empty string.
 */
using System;

namespace Renraro.Model.ImporterCommon {
    public static class ExcelUtil {
        public static string GetExcelColumnName(int columnNumber) {
            string ret = "";
            while (columnNumber > 0) {
                // For 28: temp is 1 and adds B, then (28-1)/26 = 1, temp is 0 and adds A, giving
                // AB.
                var temp = (columnNumber - 1) % 26;
                ret = Convert.ToChar(65 + temp) + ret;
                columnNumber = (columnNumber - temp) / 26;
            }
            return ret;
        }
    }
}
