/*
 * Selects whether content is written as names or as ids.
 */
namespace Renraro.Model
{
    public enum ContentFormat
    {
        Names = 0,
        Ids = 1
    }
}
