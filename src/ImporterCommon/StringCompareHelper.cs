/*
 * Maps a StringComparison value to the matching StringComparer through a static table built once.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model.ImporterCommon
{
    public static class StringCompareHelper
    {
        /// <summary>
        /// Holds all six StringComparison members, each mapped to the framework's shared comparer
        /// instance.
        /// </summary>
        private static Dictionary<StringComparison, StringComparer> dictionary = new Dictionary<StringComparison, StringComparer>
        {
            { StringComparison.CurrentCulture, StringComparer.CurrentCulture },
            { StringComparison.CurrentCultureIgnoreCase, StringComparer.CurrentCultureIgnoreCase },
            { StringComparison.InvariantCulture, StringComparer.InvariantCulture },
            { StringComparison.InvariantCultureIgnoreCase, StringComparer.InvariantCultureIgnoreCase },
            { StringComparison.Ordinal, StringComparer.Ordinal },
            { StringComparison.OrdinalIgnoreCase, StringComparer.OrdinalIgnoreCase }
        };

        public static StringComparer GetStringComparer(StringComparison stringComparison)
        {
            // The indexer throws KeyNotFoundException for any value outside the six, for example
            // (StringComparison)99.
            return dictionary[stringComparison];
        }
    }
}
