/*
 * States of a binary variant; the negative values mark updating, deleted and updated.
 */
namespace Renraro.Model
{
    public enum BinaryVariantState
    {
        CurrentVersion = 0,
        Updating = -1,
        Deleted = -2,
        Updated = -3,
        Versioned = 1,
        ApplicationServer = 2
    }
}
