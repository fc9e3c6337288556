/*
 * Matches standard-item keys by their ImportValue. It uses an ImportValueEqualityComparer set for
 * one data type, comparing text ignoring case and ignoring hierarchy. Equals and GetHashCode go
 * through the same comparer instance, so keys that are equal always share a hash.
 */
using System;
using System.Collections.Generic;
using Renraro.Model.ImporterCommon;

namespace Renraro.Model.ImporterStandardItems
{
    public class StandardItemsKeyEqualityComparer : IEqualityComparer<StandardItemsKey>
    {
        private readonly ImportValueEqualityComparer importValueComparer;

        public StandardItemsKeyEqualityComparer(DataType dataType)
        {
            importValueComparer = new ImportValueEqualityComparer(dataType, StringComparison.OrdinalIgnoreCase, HierarchyBehaviorCompare.Ignore);
        }

        public bool Equals(StandardItemsKey x, StandardItemsKey y)
        {
            return importValueComparer.Equals(x.ImportValue, y.ImportValue);
        }

        public int GetHashCode(StandardItemsKey x)
        {
            return importValueComparer.GetHashCode(x.ImportValue);
        }
    }
}
