/*
 * Wraps an import/export column name and answers questions about it. Each property splits Name
 * again with ColumnNameUtil.SplitColumnName, so nothing is cached and results always follow Name.
 * Equality and hashing ignore case ordinally, so "Price" and "PRICE" are the same key in
 * dictionaries and sets. Clone builds a new instance that holds the same string.
 */
using System;
using Renraro.Model.ImporterExporterCommon;
using static Renraro.Model.ImporterExporterCommon.CommonImportExportConstants;

namespace Renraro.Model.ImporterCommon
{
    public class KeyColumnName : ICloneable, IEquatable<KeyColumnName>
    {
        public string Name { get; }

        public KeyColumnName(string name)
        {
            Name = name;
        }

        /// <summary>
        /// True for null or ""; a name made of spaces does not count as empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Name);

        public bool IsComment
        {
            get
            {
                // Only the comment kind from the split is used, and the other parts are discarded.
                ColumnNameUtil.SplitColumnName(Name, out _, out _, out var commentKind, out _);

                var isComment = commentKind == CommentKind.CommentedOut;
                return isComment;
            }
        }

        public bool IsValidFeatureName
        {
            get
            {
                ColumnNameUtil.SplitColumnName(Name, out var fea, out _, out _, out _);
                // Judges only the feature part of the split, not the whole column name.
                var isValid = CommonImportExportUtil.IsValidFeatureNameOrId(fea);
                return isValid;
            }
        }

        public bool IsAnyImportDesignator
        {
            get
            {
                ColumnNameUtil.SplitColumnName(Name, out var fea, out _, out _, out _);
                var isAnyImportDesignator = CommonImportExportConstants.IsAnyImportDesignator(fea);
                return isAnyImportDesignator;
            }
        }

        public bool IsBaseFeatureDesignator
        {
            get
            {
                ColumnNameUtil.SplitColumnName(Name, out var fea, out _, out _, out _);
                // Compares the feature part with BaseFeatureDesignator, ignoring case.
                var isBaseFeatureDesignator = string.Equals(BaseFeatureDesignator, fea, StringComparison.OrdinalIgnoreCase);
                return isBaseFeatureDesignator;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public object Clone()
        {
            return new KeyColumnName(Name);
        }

        public KeyColumnName CloneAsKeyColumnName()
        {
            // A typed wrapper over Clone; the as-cast cannot yield null, because Clone always
            // returns a KeyColumnName.
            return Clone() as KeyColumnName;
        }

        public bool Equals(KeyColumnName o)
        {
            if (o == null)
            {
                return false;
            }

            // Two null names compare equal here, but a null argument never does.
            return StringComparer.OrdinalIgnoreCase.Equals(Name, o.Name);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as KeyColumnName);
        }

        public override int GetHashCode()
        {
            // Uses the same comparer as Equals, so keys that are equal also hash alike.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }
    }
}
