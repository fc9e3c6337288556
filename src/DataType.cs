/*
 * Data types of a feature value; the numbering starts at 1 and skips 7.
 */
namespace Renraro.Model
{
    public enum DataType
    {
        Number = 1,
        String = 2,
        Date = 3,
        Text = 4,
        Image = 5,
        File = 6,

        Table = 8,
        Search = 9,
        Link = 10,
        RelatedValue = 11,
        Boolean = 12
    }
}
