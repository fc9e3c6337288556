/*
 * Pairs a feature name with an optional language and turns the pair back into import header text,
 * for example "Color" and "en" become "Color_en". A null language is stored as "", so HasLanguage
 * and the equality comparers never see null. Validation runs only when asked for. It then rejects
 * names that start with the comment character or end in ".Id", and then requires the name to be a
 * feature name, a feature id, the base-feature designator or a parent path. The class is the base
 * of FeatureNameLanguageExt, which overrides ToImportColumnString to add the comment and id parts.
 */
using System;
using System.Collections.Generic;
using Renraro.Model.ImporterCommon;

namespace Renraro.Model.ImporterExporterCommon
{
    public class FeatureNameLanguage
    {
        public readonly string Name;
        public readonly string Language;

        public FeatureNameLanguage(string featureName, ValidateKind validateKind = ValidateKind.DoNotValidate) : this(featureName, "", validateKind)
        {
        }

        public FeatureNameLanguage(string featureName, string language, ValidateKind validateKind = ValidateKind.DoNotValidate)
        {
            Name = featureName;
            Language = language ?? "";
            if (validateKind == ValidateKind.DoValidate)
            {
                throwIfInvalid();
            }
        }

        private void throwIfInvalid()
        {
            // The comment and ".Id" checks run before the general validity tests, so those two
            // cases get their own specific error messages.
            if (Name.StartsWith(CommonImportExportConstants.CommentOutChar.ToString()))
            {
                throw new ArgumentException($"Instances of {nameof(FeatureNameLanguage)} may not be constructed with '{CommonImportExportConstants.CommentOutChar}'");
            }

            if (Name.EndsWith(CommonImportExportConstants.IdDesignator))
            {
                throw new ArgumentException($@"Instances of {nameof(FeatureNameLanguage)} may not be constructed with '{CommonImportExportConstants.IdDesignator}'");
            }

            // The name is rejected only when all four checks fail; passing any one of them is
            // enough.
            if (!CommonImportExportUtil.IsValidFeatureName(Name) && !CommonImportExportUtil.IsValidFeatureId(Name) && !CommonImportExportUtil.IsBasefeatureDesignator(Name) && !CommonImportExportUtil.IsParentPath(Name))
            {
                throw new ArgumentException($"'{Name}' is not a valid feature name, id, parent path or basefeature-designator ({CommonImportExportConstants.BaseFeatureDesignator}).");
            }
        }

        public virtual string ToImportColumnString()
        {
            var result = Name;
            // Appending null to a string leaves it unchanged, so a name without a language is
            // returned as it is.
            result += HasLanguage ? ("_" + Language) : null;
            return result;
        }

        public bool HasLanguage => !string.IsNullOrEmpty(Language);

        public List<FeatureNameLanguage> ToSingleList() => new List<FeatureNameLanguage> {this};

        public override string ToString() => ToImportColumnString();
    }
}
