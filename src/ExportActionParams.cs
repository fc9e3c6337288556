/*
 * Holds the options for exporting actions: a file name, a content format and the ids of the
 * actions. Validate throws a localized ExportActionParamsValidationException for a missing name or
 * an unknown format, and Clone copies the id list.
 */
using System;
using System.Collections.Generic;
using Renraro.Localization;

namespace Renraro.Model
{
    public class ExportActionParams
    {
        public string Filename { get; set; }
        public ContentFormat ContentFormat { get; set; }

        /// <summary>
        /// The constructor assigns the caller's list itself, so changes the caller makes to that
        /// list show up here.
        /// </summary>
        public List<int> ActionIds = new List<int>();

        public ExportActionParams()
        {
        }

        public ExportActionParams(String filename, ContentFormat contentFormat, List<int> actionIds)
        {
            this.Filename = filename;
            this.ContentFormat = contentFormat;
            this.ActionIds = actionIds;
        }

        public void Validate()
        {
            // Empty and null file names are rejected, but a name made only of spaces passes.
            if (string.IsNullOrEmpty(this.Filename))
            {
                throw new ExportActionParamsValidationException(Localization.LOC.TEXT(LOC.ID.APP_EXPORT_PARAMS_MISSING_FILENAME));
            }

            // Rejects any value not declared in ContentFormat, such as an integer cast to the enum
            // type, and reports that value in the message.
            if (!Enum.IsDefined(typeof(ContentFormat), ContentFormat))
            {
                throw new ExportActionParamsValidationException(Localization.LOC.TEXT(LOC.ID.APP_EXPORT_PARAMS_UNKNOWN_CONTENT_FORMAT, this.ContentFormat));
            }
        }

        public ExportActionParams Clone()
        {
            return new ExportActionParams(
                this.Filename,
                this.ContentFormat,
                this.ActionIds != null ? new List<int>(this.ActionIds): new List<int>()
            );
        }
    }

    public class ExportActionParamsValidationException : System.Exception
    {
        public ExportActionParamsValidationException()
        {
        }

        public ExportActionParamsValidationException(string message)
            : base(message)
        {
        }

        public ExportActionParamsValidationException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
