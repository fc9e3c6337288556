/*
 * Wraps the ImportValue that identifies a standard item. The string constructor builds an
 * ImportValue from plain text with no source cell.
 */
using Renraro.Model.ImporterCommon;

namespace Renraro.Model.ImporterStandardItems
{
    public class StandardItemsKey : CommonImportKey
    {
        public readonly ImportValue ImportValue;

        public StandardItemsKey(ImportValue importValue)
        {
            ImportValue = importValue;
        }

        public StandardItemsKey(string key) : this(new ImportValue(key, cell: null))
        {
        }

        public override string ToString() => ImportValue.ToString();
    }
}
