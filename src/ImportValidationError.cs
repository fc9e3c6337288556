/*
 * Describes one import problem: its type, message, and optionally the line, column and value
 * involved.
 */
namespace Renraro.Model
{
    public class ImportValidationError
    {
        public ImportErrorType ErrorType;
        public string Message;
        /// <summary>
        /// Nullable, so an error can be recorded without a line number.
        /// </summary>
        public int? LineNumber;
        public string ColumnName;
        public string Value;

        public ImportValidationError() { }
        public ImportValidationError(ImportErrorType errorType, string message, int? lineNumber, string columnName, string value)
        {
            ErrorType = errorType;
            Message = message;
            LineNumber = lineNumber;
            ColumnName = columnName;
            Value = value;
        }

        /// <summary>
        /// Kept empty so the type exposes the same Validate call as the other model classes.
        /// </summary>
        public void Validate()
        {
            //No data validation required
        }
    }
}
