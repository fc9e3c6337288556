/*
 * Shared spellings used to build and read import and export column headers: separators, the
 * comment character, the ".Id" suffix, and the underscore-prefixed designator names. The two
 * designator lists feed private case-insensitive sets used by the IsAny lookups. The fields are
 * public static and not readonly, but the sets are filled once during static initialization. The
 * lookups therefore reflect the values present at that time.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model.ImporterExporterCommon
{
    public static class CommonImportExportConstants
    {
        /// <summary>
        /// The escaped form, with a backslash before ';', stands for a literal separator inside a
        /// value.
        /// </summary>
        public static string MultiValueSeparator = ";";
        public static string EscapedMultiValueSeparator = @"\;";
        public static char FeatureLanguageSeparator = '_';
        public static string BaseFeatureDesignator = "_Value";
        public static string ParentPathDesignator = "_ParentPath";
        public static string ParentDesignator = "_Parent";
        public static string ParentIdDesignator = "_ParentId";
        public static char CommentOutChar = '#';
        public static string IdDesignator = ".Id";

        /// <summary>
        /// Static field initializers run in textual order, so the designator strings above are
        /// already assigned when this list is built.
        /// </summary>
        public static List<string> AllImportDesignators =
            new List<string>(new[]
            { 
                BaseFeatureDesignator,
                ParentPathDesignator,
                ParentDesignator,
                ParentIdDesignator
            });

        /// <summary>
        /// Case-insensitive, so "_value" and "_VALUE" both count as import designators.
        /// </summary>
        private static readonly HashSet<string> allImportDesignatorsHashSet = new HashSet<string>(AllImportDesignators, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The same as AllImportDesignators without BaseFeatureDesignator; IsAnyParentDesignator
        /// therefore rejects "_Value".
        /// </summary>
        public static List<string> AllParentDesignators =
            new List<string>(new[]
            {
                ParentPathDesignator,
                ParentDesignator,
                ParentIdDesignator
            });

        private static readonly HashSet<string> allParentDesignatorsHashSet = new HashSet<string>(AllParentDesignators, StringComparer.OrdinalIgnoreCase);

        public static bool IsAnyImportDesignator(string designatorCandidate) => allImportDesignatorsHashSet.Contains(designatorCandidate);
        public static bool IsAnyParentDesignator(string designatorCandidate) => allParentDesignatorsHashSet.Contains(designatorCandidate);
    }
}
