/*
 * Carries the settings for importing feature data from a file as public fields, set through either
 * constructor or field by field. Validate checks them in a fixed order and throws
 * FeatureDataImportParamsException with a localized message at the first problem. Because
 * SourceFile is checked for null before SourceFile.Validate runs, a missing file yields the
 * localized message and not a NullReferenceException.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
    public class FeatureDataImportParams
    {
        public int FeatureId;
        public string Language;
        public BinaryFile SourceFile;
        public ImportOption Option;
        public SelectableFeatureValidationOption ValidationOption;
        public bool KeepFirstDuplicate;
        public ImportDateFormat DateFormat;
        public NumberFormatParams NumberFormat;
        public FeatureListOption FeatureListOption;
        /// <summary>
        /// Row numbers of zero or below count as unset and switch off the header/data order check
        /// in Validate.
        /// </summary>
        public int HeaderRowNumber;
        public int FirstDataRowNumber;
        public int KeyColumnNumber;

        public FeatureDataImportParams()
        {}
        public FeatureDataImportParams(int featureId, string language, BinaryFile sourceFile, ImportOption option, SelectableFeatureValidationOption validationOption,
                                       bool keepFirstDuplicate, ImportDateFormat dateFormat, NumberFormatParams numberFormat, FeatureListOption featureListOption, int headerRowNumber,
                                       int firstDataRowNumber,int keyColumnNumber)
        {
            FeatureId = featureId;
            Language = language;
            SourceFile = sourceFile;
            Option = option;
            ValidationOption = validationOption;
            KeepFirstDuplicate = keepFirstDuplicate;
            DateFormat = dateFormat;
            NumberFormat = numberFormat;
            FeatureListOption = featureListOption;
            HeaderRowNumber = headerRowNumber;
            FirstDataRowNumber = firstDataRowNumber;
            KeyColumnNumber = keyColumnNumber;
        }

        public void Validate()
        {
            // Zero and negative ids are both rejected.
            if (FeatureId <= 0)
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.VALIDATION_FEATURE_ID));
            if (SourceFile == null)
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.VALIDATION_SOURCE_FILE_CAN_NOT_BE_NULL));
            SourceFile.Validate();
            // Enum.IsDefined rejects integers cast to the enum that match no named value, such as
            // (ImportOption)99.
            if(!Enum.IsDefined(typeof(ImportOption), Option))
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.INVALID_X, "Option"));
            if(!Enum.IsDefined(typeof(SelectableFeatureValidationOption), ValidationOption))
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.INVALID_X, "ValidationOption"));
            if (!Enum.IsDefined(typeof(ImportDateFormat), DateFormat))
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.INVALID_X, "DateFormat"));
            if (!Enum.IsDefined(typeof(FeatureListOption), FeatureListOption))
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.INVALID_X, "FeatureListOption"));
            // Applies only when both rows are positive. Header 1 with first data row 1 throws,
            // header 1 with data row 2 passes, and header 0 skips the check.
            if(HeaderRowNumber > 0 && FirstDataRowNumber > 0 && FirstDataRowNumber <= HeaderRowNumber)
                throw new FeatureDataImportParamsException(LOC.TEXT(LOC.ID.FIRST_DATA_ROW_NUMBER_MUST_BE_GREATER_THAN_HEADER_ROW_NUMBER_X, FirstDataRowNumber));
        }
    }

    public class FeatureDataImportParamsException : Exception
    {
        public FeatureDataImportParamsException(){}
        public FeatureDataImportParamsException(string message) : base(message){}
        public FeatureDataImportParamsException(string message, Exception inner) : base(message, inner){}
    }

}
