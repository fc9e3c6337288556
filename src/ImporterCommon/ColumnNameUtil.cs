/*
 * Breaks an import column header into its parts: an optional leading comment marker, a feature
 * name, id or designator, an optional language after the first '_', and an optional ".Id" suffix.
 * Every public helper runs the same private split and then tests one of its outputs, so they all
 * read headers the same way. The split removes the comment marker first, then ".Id", then sets
 * aside one leading '_', splits at the first remaining '_', and puts the leading '_' back on the
 * name. For example, "#_Value_de.Id" goes to "_Value_de.Id", then "_Value_de", then "Value_de",
 * which splits into "Value" and "de", and the name becomes "_Value" again.
 */
using System;
using System.Linq;
using Renraro.Model.ImporterExporterCommon;

namespace Renraro.Model.ImporterCommon
{
    public static class ColumnNameUtil
    {
        public static void SplitColumnName(string columnName, out string featureNameOrIdOrDesignator, out string language, out CommentKind commentKind, out IdDesignator idDesignator)
        {
            splitColumnName(columnName, out featureNameOrIdOrDesignator, out language, out commentKind, out idDesignator);
        }
            
        private static void splitColumnName(string columnName, out string featureNameOrIdOrDesignator, out string language, out CommentKind commentKind, out IdDesignator idDesignator)
        {
            commentKind = CommonImportExportUtil.IsComment(columnName) ? CommentKind.CommentedOut : CommentKind.NotCommentedOut;
            // Exactly one leading character is dropped when IsComment reports a comment.
            if (commentKind == CommentKind.CommentedOut)
            {
                columnName = columnName.Substring(1);
            }

            idDesignator = columnName.EndsWith(CommonImportExportConstants.IdDesignator, StringComparison.OrdinalIgnoreCase)
                ? IdDesignator.HasIdDesignator
                : IdDesignator.NoIdDesignator;
            
            if (idDesignator == IdDesignator.HasIdDesignator)
            {
                // Removes the ".Id" suffix. The check ignores case, so ".ID" is removed too.
                columnName = columnName.Substring(0, columnName.Length - CommonImportExportConstants.IdDesignator.Length);
            }

            var startsWithFeatureLanguageSeparator = false;
            // A leading '_' marks a designator such as "_Value". It is removed here so it isn't
            // taken as the separator, which would give an empty name.
            if (!string.IsNullOrEmpty(columnName) && columnName.First().Equals(CommonImportExportConstants.FeatureLanguageSeparator))
            {
                columnName = columnName.Substring(1);
                startsWithFeatureLanguageSeparator = true;
            }

            var firstFeatureLanguageSeparatorAt = columnName.IndexOf(CommonImportExportConstants.FeatureLanguageSeparator);
            featureNameOrIdOrDesignator = firstFeatureLanguageSeparatorAt > -1 ? columnName.Substring(0, firstFeatureLanguageSeparatorAt) : columnName;
            // Language is null, not "", when there is no separator. For example, "Color" gives
            // ("Color", null) and "Color_en" gives ("Color", "en"). Only the first separator
            // splits, so "A_b_c" gives ("A", "b_c").
            language = firstFeatureLanguageSeparatorAt > -1 ? columnName.Substring(firstFeatureLanguageSeparatorAt + 1) : null;

            featureNameOrIdOrDesignator = startsWithFeatureLanguageSeparator ? CommonImportExportConstants.FeatureLanguageSeparator + featureNameOrIdOrDesignator : featureNameOrIdOrDesignator;
        }

        public static bool IsCleanColumnName(string columnNameCandidate)
        {
            splitColumnName(columnNameCandidate, out string featureNameOrIdOrDesignator, out string language, out var commentKind, out var idDesignator);
            // True only when the split removes nothing, meaning there is no comment marker, no
            // ".Id" and no language. "Color" and "_Value" pass; "Color_en" and "Color.Id" fail.
            return string.Equals(columnNameCandidate, featureNameOrIdOrDesignator, StringComparison.OrdinalIgnoreCase);
        }
            
        public static bool IsBaseFeatureDesignatorWithPossibleExtraInfo(string columnName, out string language)
        {
            splitColumnName(columnName, out string featureNameOrIdOrDesignator, out language, out var commentKind, out var idDesignator);
            // "_Value_de" passes and sets language to "de". "#_Value.Id" also passes, because the
            // comment marker and ".Id" are removed before the test.
            return IsCleanBaseFeatureDesignator(featureNameOrIdOrDesignator);
        }

        public static IdDesignator GetIdDesignator(string columnName)
        {
            splitColumnName(columnName, out string featureNameOrIdOrDesignator, out string language, out var commentKind, out var idDesignator);
            return idDesignator;
        }

        public static bool IsCleanBaseFeatureDesignator(string columnName) => string.Equals(columnName, CommonImportExportConstants.BaseFeatureDesignator, StringComparison.OrdinalIgnoreCase);

        public static bool IsCleanAnyParentDesignator(string columnName) => CommonImportExportConstants.IsAnyParentDesignator(columnName);

        public static bool IsAnyDesignator(string columnName)
        {
            splitColumnName(columnName, out string featureNameOrIdOrDesignator, out var _, out var commentKind, out var idDesignator);
            return IsCleanBaseFeatureDesignator(featureNameOrIdOrDesignator) ||
                   IsCleanAnyParentDesignator(featureNameOrIdOrDesignator);
        }

        public static bool TryGetFeatureIdFromColumnNameIfDigitsOnly(string columnName, out int featureId, out string language, out IdDesignator idDesignator)
        {
            splitColumnName(columnName, out string featureNameOrIdOrDesignator, out language, out var commentKind, out idDesignator);
            // For example, "123_en.Id" gives the name "123", so featureId is 123, language is "en"
            // and the id designator is set. When the check fails, featureId is -1.
            var result = !string.IsNullOrEmpty(featureNameOrIdOrDesignator) && CommonImportExportUtil.IsOnlyEnglishDigits(featureNameOrIdOrDesignator);
            featureId = result ? Convert.ToInt32(featureNameOrIdOrDesignator) : -1;

            return result;
        }        

        public static bool TryGetValidFeatureNameFromColumnName(string columnName, out string featureName, out string language)
        {
            // featureName and language are always filled in from the split, even when the return
            // value is false.
            splitColumnName(columnName, out featureName, out language, out var commentKind, out var idDesignator);
            return CommonImportExportUtil.IsValidFeatureName(featureName);
        }
    }
}
