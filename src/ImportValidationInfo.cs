/*
 * Pairs an import validation status with its list of errors.
 */
using System.Collections.Generic;

namespace Renraro.Model
{
    public class ImportValidationInfo
    {
        public ImportValidationStatus ValidationStatus;
        /// <summary>
        /// Starts empty for the parameterless constructor. The other constructor stores whatever
        /// list it receives, including null.
        /// </summary>
        public List<ImportValidationError> ValidationErrors = new List<ImportValidationError>();


        public ImportValidationInfo() { }
        public ImportValidationInfo(ImportValidationStatus validationStatus, List<ImportValidationError> validationErrors)
        {
            ValidationStatus = validationStatus;
            ValidationErrors = validationErrors;
        }

        public void Validate()
        {
            //No data validation required
        }
    }
}
