/*
 * How filter values are obtained: none, explicit distinct, explicit min/max, or selectable.
 */
namespace Renraro.Model
{
    public enum FilterValuesModel
    {
        None = 0,
        ExplicitDistinct = 1,
        ExplicitMinMax = 2,
        Selectable = 3,
    }
}
