/*
 * Layout of feature metadata: standard (0) or compact (1).
 */
namespace Renraro.Model
{
    public enum FeatureMetadataFormat
    {
        Standard = 0,
        Compact = 1
    }
}
