/*
 * Abstract base with no members, so derived key classes supply all data.
 */
namespace Renraro.Model.ImporterCommon {
    public abstract class CommonImportKey {
    }
}
