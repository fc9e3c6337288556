/*
 * Obsolete contract for a feature definition: its data type, behaviour flags, control and numeric
 * type codes, remote source and base feature link, plus caption lookups. Only ID,
 * LocalizableValues and IsComplex have setters; everything else is read-only. The caption methods
 * come as overloads taking no language, a single language, or a language plus an alternative
 * language.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
    [Obsolete("Do not use this interface, use Renraro.Integration.Contracts.FeatureBase instead (GA 5.0)")]
    public interface IFeatureBase
    {
        int ID { get; set; }
        string Name { get; }
        DataType DataType { get; }
        bool AllowHierarchy { get; }
        bool AllowFormula { get; }
        bool AllowTriStateBoolean { get; }
        bool UniqueValues { get; }
        bool ReadOnly { get; }
        bool SelectValues { get; }
        bool MultiValues { get; }
        bool LocalizableValues { get; set; }
        bool Inheritable { get; }
        byte PermitsControl { get; }
        Guid ControlType { get; }
        int KeyType { get; }
        int StageType { get; }
        int ViewType { get; }
        int FilterType { get; }
        int RemoteID { get; }
        string RemoteField { get; }
        bool IsRemote { get; }
        bool IsComplex { get; set; }

        int BaseFeatureID { get; }
        bool IsIdentityChildFeature { get; }

        SearchProperty DefaultProperty { get; }
        ICFeatureInfoLocals InfoLocals { get; }

        string GetAnyCaption();
        string GetAnyCaptionAlternative();
        string GetCaption(string language);
        string GetCaption(string language, string languageAlternative);
        string GetCaptionAlternative(string language);
        string GetCaptionOrFeatureName(string language, string languageAlternative);
        string GetCaptionWithNameFallback(string language); // uses name if no caption
    }
}
