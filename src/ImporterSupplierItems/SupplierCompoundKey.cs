/*
 * Pairs an identifier with a key as a compound import key, with a display form and a comparer that
 * matches both parts case-insensitively.
 */
using System;
using System.Collections.Generic;
using Renraro.Model.ImporterCommon;
using Renraro.Utils;

namespace Renraro.Model.ImporterSupplierItems
{
    public class SupplierCompoundKey : CommonImportKey
    {
        public readonly string Identifier;
        public readonly string Key;

        public SupplierCompoundKey(string abbreviation, string key)
        {
            // Nulls become empty strings, so the comparer can call Equals and hash both fields
            // without null checks.
            this.Identifier = abbreviation ?? "";
            this.Key = key ?? "";
        }

        public override string ToString()
        {
            return "(" + doOutput(this.Identifier) + ", " + doOutput(this.Key) + ")";
        }

        private string doOutput(string s)
        {
            // Empty parts show as "(empty)", e.g. a null identifier with key A1 displays as
            // "((empty), A1)".
            if (string.IsNullOrEmpty(s))
            {
                return "(empty)";
            }

            return s ?? "";
        }

        public string ToDisplayString()
        {
            return this.ToString();
        }
    }

    public class SupplierCompoundKeyEqualityComparer : IEqualityComparer<SupplierCompoundKey>
    {
        public bool Equals(SupplierCompoundKey x, SupplierCompoundKey y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return
                x.Identifier.Equals(y.Identifier, StringComparison.OrdinalIgnoreCase) &&
                y.Key.Equals(x.Key, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(SupplierCompoundKey x)
        {
            // Uses the same OrdinalIgnoreCase rule as Equals, so "ab"/"X1" and "AB"/"x1" hash
            // alike.
            return HashUtil.CombineHashCodes(StringComparer.OrdinalIgnoreCase.GetHashCode(x.Identifier),
                StringComparer.OrdinalIgnoreCase.GetHashCode(x.Key));
        }
    }
}
