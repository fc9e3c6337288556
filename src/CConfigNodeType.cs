/*
 * Kinds of config node: a feature, a related feature or an item.
 */
namespace Renraro.Model
{
    public enum CConfigNodeType
    {
        Feature,
        RelatedFeature,
        Item
    }
}
