/*
 * Holds the settings for a standard-item spreadsheet import: the shared handling options passed to
 * CommonImportSettings plus the key column, header and first data rows, column mappings, date and
 * number formats and operating mode. Every property is fixed by the constructor except
 * OperatingMode, which SetOperatingMode can change afterwards. Clone builds a new settings object
 * with its own copies of the key column, the mappings and the number format.
 */
using System;
using Renraro.Model.ImporterCommon;
using Renraro.Utils;

namespace Renraro.Model.ImporterStandardItems
{
    public class ImportStandardItemsSettings: CommonImportSettings, IImportStandardItemsSettings, ICloneable
    {
        public KeyColumnName KeyColumnName { get; }
        public int HeaderRow { get; }
        public int FirstDataRow { get; }
        public ImportMappings Mappings { get; }
        public EmptyDataTableHandling EmptyDataTableHandling { get; }
        public OperatingMode OperatingMode { get; private set; }
        public ImportDateFormat DateFormat { get; }
        public NumberFormatParams NumberFormat { get; }
        /// <summary>
        /// Derived from NumberFormat on each read, so it is None when the separators match neither
        /// client format.
        /// </summary>
        public ClientNumberFormat ClientNumberFormat => Conversion.ConvertNumberFormatToClientNumberFormat(NumberFormat);

        /// <summary>
        /// The base receives multiValueHandling after the two selectable-value options, an order
        /// that differs from this constructor's parameters, so a new option must be placed by name
        /// in both lists.
        /// </summary>
        public ImportStandardItemsSettings(string baseFeatureName, KeyColumnName keyColumnName, int headerRow,
            int firstDataRow, ImportMappings mappings, int commandTimeout, NewItemHandling newItemHandling,
            EmptyCellHandling emptyCellHandling, MultiValueHandling multiValueHandling,
            UnknownSelectableValueHandling unknownSelectableValueHandling,
            AmbiguousSelectableValueHandling ambiguousSelectableValueHandling,
            ValidationViolationHandling validationViolationHandling, BinaryCantRetrieveHandling binaryCantRetrieveHandling,
            AlreadyExistingBinariesHandling alreadyExistingBinariesHandling, EmptyDataTableHandling emptyDataTableHandling,
            ReadExistingSelectableValuesHandling readExistingSelectableValuesHandling, OperatingMode operatingMode,
            ImportDateFormat dateFormat, NumberFormatParams numberFormat)
            : base(baseFeatureName, commandTimeout, newItemHandling, emptyCellHandling, unknownSelectableValueHandling,
                ambiguousSelectableValueHandling, multiValueHandling, validationViolationHandling,
                binaryCantRetrieveHandling, alreadyExistingBinariesHandling, readExistingSelectableValuesHandling)
        {
            this.KeyColumnName = keyColumnName;
            this.HeaderRow = headerRow;
            this.FirstDataRow = firstDataRow;
            this.Mappings = mappings;
            this.EmptyDataTableHandling = emptyDataTableHandling;
            this.OperatingMode = operatingMode;
            this.DateFormat = dateFormat;
            this.NumberFormat = numberFormat;
        }

        public object Clone()
        {
            // KeyColumnName, Mappings and NumberFormat are cloned through null-conditional calls,
            // so a null one stays null in the copy; all other members are passed on as they are.
            return new ImportStandardItemsSettings(this.BaseFeatureName, this.KeyColumnName?.CloneAsKeyColumnName(),
                this.HeaderRow, this.FirstDataRow, this.Mappings?.CloneAsImportMappings(), this.CommandTimeout,
                this.NewItemHandling, this.EmptyCellHandling, this.MultiValueHandling, this.UnknownSelectableValueHandling,
                this.AmbiguousSelectableValueHandling, this.ValidationViolationHandling, this.BinaryCantRetrieveHandling,
                this.AlreadyExistingBinariesHandling, this.EmptyDataTableHandling, this.ReadExistingSelectableValuesHandling,
                this.OperatingMode, this.DateFormat, this.NumberFormat?.CloneAsNumberFormatParams());
        }

        public ImportStandardItemsSettings CloneAsImportStandardItemsSettings()
        {
            return this.Clone() as ImportStandardItemsSettings;
        }

        /// <summary>
        /// The only mutator, so OperatingMode can be switched after construction while the other
        /// settings stay fixed.
        /// </summary>
        public void SetOperatingMode(OperatingMode operatingMode)
        {
            this.OperatingMode = operatingMode;
        }
    }
}
