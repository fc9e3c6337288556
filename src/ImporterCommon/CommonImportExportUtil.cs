/*
 * Classifies header and cell strings of an import/export sheet: feature names (an ASCII letter
 * followed by ASCII letters or digits), numeric feature ids, comment markers, the base-feature
 * designator and the parent designators. The parent designators are matched either exactly or as a
 * prefix followed by more text. Comparisons against the designator constants ignore case and use
 * ordinal rules. The character tests accept only ASCII, so letters such as é or digits from other
 * scripts never count.
 */
using Renraro.Model.ImporterExporterCommon;
using System;
using System.Linq;

namespace Renraro.Model.ImporterCommon {
    public static class CommonImportExportUtil {
        /// <summary>
        /// Accepts either a name or a numeric id.
        /// </summary>
        public static bool IsValidFeatureNameOrId(string featureName) {
            // A digits-only string such as "123" fails the name test but passes the id test, while
            // "a12" passes as a name.
            return IsValidFeatureName(featureName) || IsValidFeatureId(featureName);
        }
        public static bool IsValidFeatureName(string featureName) {
            var validFeatureName = !string.IsNullOrEmpty(featureName) && IsEnglishLetter(featureName.First()) && featureName.Skip(1).All(c => IsEnglishLetterOrDigit(c));
            return validFeatureName;
        }
        public static bool IsEnglishLetter(char c) {
            return ('a' <= c && c <= 'z') || ('A' <= c && c <= 'Z');
        }
        public static bool IsEnglishDigit(char c) {
            return '0' <= c && c <= '9';
        }
        public static bool IsOnlyEnglishDigits(string s) {
            // Unlike IsValidFeatureId, an empty string passes here, because All is true when there
            // are no elements.
            return s.All(c => IsEnglishDigit(c));
        }
        public static bool IsEnglishLetterOrDigit(char c) {
            return IsEnglishLetter(c) || IsEnglishDigit(c);
        }
        public static bool IsValidFeatureId(string featureId) {
            return !string.IsNullOrEmpty(featureId) && featureId.All(c => IsEnglishDigit(c));
        }
        public static bool IsComment(string s) {
            // Only the first character is tested, so any text may follow the comment character.
            return !string.IsNullOrEmpty(s) && s.First() == CommonImportExportConstants.CommentOutChar;
        }
        public static bool IsBasefeatureDesignator(string s) {
            int length = CommonImportExportConstants.BaseFeatureDesignator.Length;
            // Compares just the leading characters; a shorter input is no designator.
            var result = s.Length >= length && string.Equals(s.Substring(0, length), CommonImportExportConstants.BaseFeatureDesignator, StringComparison.OrdinalIgnoreCase);
            return result;
        }
        public static bool IsParentPath(string s) {
            var result = string.Equals(s, CommonImportExportConstants.ParentPathDesignator, StringComparison.OrdinalIgnoreCase);
            return result;
        }
        public static bool IsParent(string s) {
            var result = string.Equals(s, CommonImportExportConstants.ParentDesignator, StringComparison.OrdinalIgnoreCase);
            return result;
        }
        public static bool IsParentId(string s) {
            return string.Equals(s, CommonImportExportConstants.ParentIdDesignator, StringComparison.OrdinalIgnoreCase);
        }
        public static bool IsColumnNameReferringAFeature(string s) {
            // Only exact designator matches are excluded, so a designator with extra text after it
            // still counts as a feature column here.
            return !IsComment(s) && !IsParentPath(s) && !IsParent(s) && !IsParentId(s);
        }
        public static bool IsParentPathWithSomePostfix(string s) {
            return isPrefixWithSomethingMore(s, CommonImportExportConstants.ParentPathDesignator);
        }
        public static bool IsParentWithSomePostfix(string s) {
            return isPrefixWithSomethingMore(s, CommonImportExportConstants.ParentDesignator);
        }
        public static bool IsParentIdWithSomePostfix(string s) {
            return isPrefixWithSomethingMore(s, CommonImportExportConstants.ParentIdDesignator);
        }
        private static bool isPrefixWithSomethingMore(string candidate, string prefix) {
            // An exact match is not enough: the candidate must be strictly longer than the prefix,
            // so the designator alone returns false.
            return candidate.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && candidate.Length > prefix.Length;
        }
    }
}
