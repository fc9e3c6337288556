/*
 * One parameter row of a command, linked by CommandId and given an order; it records the command
 * type, which parameter it sets, its value, an optional script, a note and an ignore flag.
 */
using Renraro.Actions;

namespace Renraro.Model.Actions
{
    public class ActionParameter
    {
        public int? Id { get; set; }
        public int CommandId { get; set; }
        public int Order { get; set; }
        public ActionCommandType CommandType { get; set; }
        public ActionParameterType Parameter { get; set; }
        public string Value { get; set; }
        public string ExecuteScript { get; set; }
        public string Note { get; set; }
        public bool Ignore { get; set; }
    }
}
