/*
 * A command element of an action. The constructor fixes its element type to Command. It carries
 * its mapping and parameter rows, a command type, from and to values, a script, an action to
 * execute given by id and caption, and an error handling choice with an optional fallback action
 * given the same way.
 */
using System.Collections.Generic;
using Renraro.Actions;

namespace Renraro.Model.Actions
{
    public class ActionCommand : ActionElementBase
    {
        public List<ActionMapping> Mappings { get; set; } = new List<ActionMapping>();
        public List<ActionParameter> Parameters { get; set; } = new List<ActionParameter>();
        /// <summary>
        /// The private setter ties the list instance to this object, but callers can still add or
        /// remove entries through it.
        /// </summary>
        public List<ActionParameterType> ValidParameters { get; private set; } = new List<ActionParameterType>();
        public List<ActionErrorHandlingType> ValidOnErrors { get; private set; } = new List<ActionErrorHandlingType>();
        public ActionCommand()
            : base(ActionElementType.Command)
        {
        }
        public ActionCommandType CommandType { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string ExecuteScript { get; set; }
        public int? ExecuteActionId { get; set; }
        public string ExecuteActionCaption { get; set; }
        public ActionErrorHandlingType OnError { get; set; }
        public int? OnErrorActionId { get; set; }
        public string OnErrorActionCaption { get; set; }
    }
}
