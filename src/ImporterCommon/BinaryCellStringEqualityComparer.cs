/*
 * Decides when two classified cell strings count as duplicates. The Kind must match first, so a
 * Uri never equals a FileName even when the text is the same. Uri text is compared
 * case-sensitively, while Path and FileName text is compared ignoring case. GetHashCode uses the
 * same per-kind string comparer, so items that are equal always get equal hashes. Any other Kind
 * value throws in both methods.
 */
using System;
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model.ImporterCommon
{
    public class BinaryCellStringEqualityComparer : IEqualityComparer<IBinaryCellString>
    {
        public bool Equals(IBinaryCellString x, IBinaryCellString y)
        {
            var result = x.Kind == y.Kind;
            if (result)
            {
                switch (x.Kind)
                {
                    case CellStringKind.Uri:
                        result = string.Equals(x.CellString, y.CellString, StringComparison.Ordinal);
                        break;

                    case CellStringKind.Path:
                    case CellStringKind.FileName:
                        // Paths and file names ignore case, so "A.PNG" and "a.png" count as the
                        // same file.
                        result = string.Equals(x.CellString, y.CellString, StringComparison.OrdinalIgnoreCase);
                        break;
                        
                    default:
                        throw new Exception($"Unknown {nameof(CellStringKind)} '{x.Kind}'");
                }
            }
            return result;
        }

        public int GetHashCode(IBinaryCellString x)
        {
            // The kind is mixed into the hash so that equal text with different kinds usually
            // lands in different buckets. This matches Equals, which treats them as different.
            var kindHashCode = x.Kind.GetHashCode();

            int cellStringHashCode;
            switch (x.Kind)
            {
                case CellStringKind.Uri:
                    cellStringHashCode = StringComparer.Ordinal.GetHashCode(x.CellString);
                    break;
                case CellStringKind.Path:
                case CellStringKind.FileName:
                    cellStringHashCode = StringComparer.OrdinalIgnoreCase.GetHashCode(x.CellString);
                    break;

                default:
                    throw new Exception($"Unknown {nameof(CellStringKind)} '{x.Kind}'");
            }

            return HashUtil.CombineHashCodes(kindHashCode, cellStringHashCode);
        }
    }
}
