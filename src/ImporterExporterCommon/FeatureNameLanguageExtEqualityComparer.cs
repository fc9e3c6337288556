/*
 * Compares extended feature entries. Name and language are always compared ignoring case, and the
 * comment and id flags must always match. In OnlyPropertiesFromColumnName mode, BaseFeatureKind is
 * ignored in both Equals and the hash, because that flag can't be read back from a header string.
 * The inner comparer is fixed to compare both name and language, whatever mode is used here.
 */
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model.ImporterExporterCommon
{
    public class FeatureNameLanguageExtEqualityComparer : IEqualityComparer<FeatureNameLanguageExt>
    {
        private readonly FeatureNameLanguageEqualityComparer _featureNameLanguageComparer;
        private readonly CompareKind _compareKind;

        public FeatureNameLanguageExtEqualityComparer(CompareKind compareKind)
        {
            _featureNameLanguageComparer = new FeatureNameLanguageEqualityComparer(FeatureNameLanguageCompareKind.BothFeatureNameAndLanguage);
            _compareKind = compareKind;
        }

        public bool Equals(FeatureNameLanguageExt x, FeatureNameLanguageExt y)
        {
            return _featureNameLanguageComparer.Equals(x, y) &&
                   (_compareKind == CompareKind.OnlyPropertiesFromColumnName || x.BaseFeatureKind == y.BaseFeatureKind) &&
                   x.CommentKind == y.CommentKind &&
                   x.IdDesignator == y.IdDesignator;
        }

        public int GetHashCode(FeatureNameLanguageExt x)
        {
            // Each branch hashes exactly the fields that Equals compares in that mode, so equal
            // entries always share a hash.
            return _compareKind == CompareKind.OnlyPropertiesFromColumnName
                ? HashUtil.CombineHashCodes(_featureNameLanguageComparer.GetHashCode(x), x.CommentKind.GetHashCode(), x.IdDesignator.GetHashCode())
                : HashUtil.CombineHashCodes(_featureNameLanguageComparer.GetHashCode(x), x.BaseFeatureKind.GetHashCode(), x.CommentKind.GetHashCode(), x.IdDesignator.GetHashCode());
        }
    }
}
