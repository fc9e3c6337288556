/*
 * Holds the import option for actions that already exist. Validate throws a localized
 * ImportActionParamsValidationException if that option is not a declared ActionHandling value.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
    public class ImportActionParams
    {
        /// <summary>
        /// After the parameterless constructor this holds the enum's zero value, which passes
        /// Validate only if ActionHandling declares a member equal to zero.
        /// </summary>
        public ActionHandling ExistingActionHandling { get; set; }

        public ImportActionParams()
        {
        }

        public ImportActionParams(ActionHandling existingActionHandling)
        {
            this.ExistingActionHandling = existingActionHandling;
        }

        public void Validate()
        {
            // Catches values such as (ActionHandling)42 that were cast from an integer and match
            // no declared member.
            if (!Enum.IsDefined(typeof(ActionHandling), this.ExistingActionHandling))
            {
                throw new ImportActionParamsValidationException(LOC.TEXT(LOC.ID.APP_IMPORT_PARAMS_UNKNOWN_EXISTING_ACTION_HANDLING, this.ExistingActionHandling));
            }
        }
    }

    public class ImportActionParamsValidationException : System.Exception
    {
        public ImportActionParamsValidationException()
        {
        }

        public ImportActionParamsValidationException(string message)
            : base(message)
        {
        }

        public ImportActionParamsValidationException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
