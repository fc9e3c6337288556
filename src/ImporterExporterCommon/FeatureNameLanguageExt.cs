/*
 * Extends a feature name and language with three flags: base feature or not, commented out or not,
 * and ".Id" or not. It renders the result two ways. ToImportColumnString rebuilds the header in
 * the order that ColumnNameUtil takes apart: "#", then the name, then "_" and the language, then
 * ".Id". For example, "#Color_en.Id". ToClauseIdentifier builds a different form, with the
 * language in parentheses, and refuses commented-out features. BaseFeatureKind never appears in
 * the column string.
 */
using System;
using Renraro.Utils;

namespace Renraro.Model.ImporterExporterCommon
{
    public class FeatureNameLanguageExt : FeatureNameLanguage
    {
        public readonly BaseFeatureKind BaseFeatureKind;
        public readonly CommentKind CommentKind;
        public readonly IdDesignator IdDesignator;

        public FeatureNameLanguageExt(string featureName, string language = "", BaseFeatureKind baseFeatureKind = BaseFeatureKind.NonBaseFeature, IdDesignator idDesignator = IdDesignator.NoIdDesignator, CommentKind comment = CommentKind.NotCommentedOut, ValidateKind validateKind = ValidateKind.DoNotValidate) : base(featureName, language, validateKind)
        {
            BaseFeatureKind = baseFeatureKind;
            CommentKind = comment;
            IdDesignator = idDesignator;
        }

        public bool IsCommentedOut => CommentKind == CommentKind.CommentedOut;
        public bool HasIdDesignator => IdDesignator == IdDesignator.HasIdDesignator;

        public bool IsBase => BaseFeatureKind == BaseFeatureKind.BaseFeature;

        /// <summary>
        /// Ignores BaseFeatureKind; only the comment flag, the id flag and the language decide.
        /// </summary>
        public bool HasOnlyFeatureName => !IsCommentedOut && !HasIdDesignator && !HasLanguage;

        public string ToClauseIdentifier(DataType dataType)
        {
            if (CommentKind == CommentKind.CommentedOut)
            {
                throw new Exception($"Can't output a {nameof(FeatureNameLanguage)} that is commented out as a 'ClauseIdentifier'");
            }

            string featureString;
            switch (BaseFeatureKind)
            {
                case BaseFeatureKind.BaseFeature:
                    // For a base feature, the id form is "ID". Otherwise Image, File and Table are
                    // reported as "String", and any other data type uses its own name. For
                    // example, base plus Image plus "en" gives "String(en)".
                    featureString = HasIdDesignator ? "ID" : (dataType == DataType.Image || dataType == DataType.File || dataType == DataType.Table ? DataType.String.ToString() : dataType.ToString());
                    break;
                case BaseFeatureKind.NonBaseFeature:
                    // Non-base features use their name. For example, "Color" with the id flag and
                    // "en" gives "Color.Id(en)".
                    featureString = HasIdDesignator ? Name + ".Id" : Name;
                    break;
                default:
                    throw new Exception($"Unknown {nameof(BaseFeatureKind)} '{BaseFeatureKind}'");
            }

            var languageString = !string.IsNullOrEmpty(Language) ? ("(" + Language + ")") : null;
            return featureString + languageString;
        }

        public override string ToImportColumnString()
        {
            // The literal "#", "_" and ".Id" here are the same text as CommentOutChar,
            // FeatureLanguageSeparator and IdDesignator. The column string therefore splits back
            // into the same parts.
            var result = (CommentKind == CommentKind.CommentedOut ? "#" : null);
            result += Name;
            result += HasLanguage ? ("_" + Language) : null;
            result += HasIdDesignator ? ".Id" : null;

            return result;
        }

        public override string ToString() => ToImportColumnString();
    }
}
