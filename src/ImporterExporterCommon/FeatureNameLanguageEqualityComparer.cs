/*
 * Compares feature name and language pairs ignoring case, either by name and language or by name
 * alone, depending on the mode fixed in the constructor. Equals accepts nulls: two nulls are equal
 * and one null is not. GetHashCode hashes only the values that Equals compares in the current
 * mode, so equal pairs always share a hash.
 */
using System;
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model.ImporterExporterCommon
{
    public class FeatureNameLanguageEqualityComparer : IEqualityComparer<FeatureNameLanguage>
    {
        private readonly FeatureNameLanguageCompareKind compareKind;

        public FeatureNameLanguageEqualityComparer(FeatureNameLanguageCompareKind compareKind = FeatureNameLanguageCompareKind.BothFeatureNameAndLanguage)
        {
            this.compareKind = compareKind;
        }

        public bool Equals(FeatureNameLanguage x, FeatureNameLanguage y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }
            
            return x.Name.Equals(y.Name, StringComparison.OrdinalIgnoreCase) &&
                   (compareKind == FeatureNameLanguageCompareKind.OnlyFeatureName || y.Language.Equals(x.Language, StringComparison.OrdinalIgnoreCase));
        }

        public int GetHashCode(FeatureNameLanguage x)
        {
            if (compareKind == FeatureNameLanguageCompareKind.OnlyFeatureName)
            {
                // The language must stay out of the hash here, or pairs that are equal in this
                // mode could get different hashes.
                return StringComparer.OrdinalIgnoreCase.GetHashCode(x.Name);
            }

            var nameHashCode = StringComparer.OrdinalIgnoreCase.GetHashCode(x.Name);
            var languageHashCode = StringComparer.OrdinalIgnoreCase.GetHashCode(x.Language);
            return HashUtil.CombineHashCodes(nameHashCode, languageHashCode);
        }
    }
}
