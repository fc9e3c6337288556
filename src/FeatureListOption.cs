/*
 * Whether features are taken from the base feature config, or all features are used.
 */
namespace Renraro.Model
{
    public enum FeatureListOption
    {
        FromBaseFeatureConfig = 0,
        All = 1
    }
}
