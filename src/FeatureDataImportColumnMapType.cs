/*
 * What an import column maps to: item id, base value, parent or feature; None is 0.
 */
namespace Renraro.Model
{
    public enum FeatureDataImportColumnMapType
    {
        None = 0,

        ItemId = 1,
        BaseValue = 2,
        Parent = 3,
        Feature = 4
    }
}
