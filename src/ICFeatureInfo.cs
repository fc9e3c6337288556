using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    /// <summary>
    /// Localized text for a feature in one language.
    /// </summary>
    public interface ICFeatureInfo
    {
        int FeatureID { get; }
        string Language { get; }
        string Caption { get; }

        /// <summary>
        /// Alternative value is used as an alternative ID when exporting from PMA or importing to PMA.
        /// </summary>
        string CaptionAlternative { get; }
        string Abbr { get; }
        string Unit { get; }
        string Help { get; }
    }
}

namespace Renraro.Model
{
    /// <summary>
    /// Feature info held per language, looked up by language key.
    /// </summary>
    public interface ICFeatureInfoLocals : IEnumerable<ICFeatureInfo>
    {
        void Add(ICFeatureInfo featureInfo);
        bool TryGetValue(string language, out ICFeatureInfo cFeatureInfo);
        ICFeatureInfo this[string language] { get; }
    }
}
