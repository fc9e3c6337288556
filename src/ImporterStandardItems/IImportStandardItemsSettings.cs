/*
 * Settings for importing standard items. They extend the common import settings with the key
 * column, header and first data row, column mappings, date and number formats and an operating
 * mode. CloneAsImportStandardItemsSettings returns a typed result besides ICloneable's object
 * Clone.
 */
using System;
using Renraro.Model.ImporterCommon;

namespace Renraro.Model.ImporterStandardItems
{
    public interface IImportStandardItemsSettings : ICommonImportSettings, ICloneable
    {
        KeyColumnName KeyColumnName { get; }
        int HeaderRow { get; }
        int FirstDataRow { get; }
        ImportMappings Mappings { get; }
        EmptyDataTableHandling EmptyDataTableHandling { get; }

        OperatingMode OperatingMode { get; }
        ImportDateFormat DateFormat { get; }
        NumberFormatParams NumberFormat { get; }
        ClientNumberFormat ClientNumberFormat { get; }

        ImportStandardItemsSettings CloneAsImportStandardItemsSettings();
    }
}
