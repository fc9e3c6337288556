/*
 * Decimal and group separator strings, compared by exact ordinal string equality and hashed from
 * both separators.
 */
using System;
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model
{
    public class NumberFormatParams : IEquatable<NumberFormatParams>, IEqualityComparer<NumberFormatParams>, ICloneable
    {
        public string DecimalSeparator;
        public string GroupSeparator;

        public NumberFormatParams() { }

        public NumberFormatParams(string decimalSeparator, string groupSeparator)
        {
            DecimalSeparator = decimalSeparator;
            GroupSeparator = groupSeparator;
        }

        /// <summary>
        /// Calls Equals on this object's separators, so both must be non-null, and other must be
        /// non-null too, or a NullReferenceException follows. The comparer overload below handles
        /// null instances.
        /// </summary>
        public bool Equals(NumberFormatParams other)
        {
            return DecimalSeparator.Equals(other.DecimalSeparator)
                   && GroupSeparator.Equals(other.GroupSeparator);
        }
        /// <summary>
        /// Two nulls are equal and one null is unequal; otherwise it falls through to the instance
        /// Equals.
        /// </summary>
        public bool Equals(NumberFormatParams x, NumberFormatParams y)
        {
            if (x == null && y == null)
                return true;
            if (x == null || y == null)
                return false;

            return x.Equals(y);
        }
        /// <summary>
        /// A null instance hashes to 0. Otherwise both separators must be non-null.
        /// </summary>
        public int GetHashCode(NumberFormatParams o)
        {
            if (o == null)
                return 0;
            return HashUtil.CombineHashCodes(o.DecimalSeparator.GetHashCode(), o.GroupSeparator.GetHashCode());
        }

        public override string ToString()
        {
            return "Decimal Separator: " + DecimalSeparator + " - Group Separator: " + GroupSeparator;
        }
        public object Clone()
        {
            return new NumberFormatParams(DecimalSeparator, GroupSeparator);
        }
        /// <summary>
        /// Clone always returns a NumberFormatParams, so the as-cast never gives null.
        /// </summary>
        public NumberFormatParams CloneAsNumberFormatParams()
        {
            return Clone() as NumberFormatParams;
        }
    }
}
