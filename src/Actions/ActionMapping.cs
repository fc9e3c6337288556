/*
 * One from/to mapping row of a command, linked by CommandId, with an order, an optional script, a
 * note and an ignore flag; Id is nullable.
 */
namespace Renraro.Model.Actions
{
    public class ActionMapping
    {
        public int? Id { get; set; }
        public int CommandId { get; set; }
        public int Order { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string ExecuteScript { get; set; }
        public string Note { get; set; }
        public bool Ignore { get; set; }
    }
}
