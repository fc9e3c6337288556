/*
 * One node of the action list: its id, an optional parent id, caption, description, the
 * appearances and context features attached to it, and a job execution string.
 */
using System.Collections.Generic;

namespace Renraro.Model.Actions
{
    public class ActionListItem
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public bool IsNormalNode { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public List<ActionAppearance> ActionAppearances { get; set; } = new List<ActionAppearance>();
        public List<ActionContextFeature> ContextFeatures { get; set; } = new List<ActionContextFeature>();
        public string JobExecution { get; set; }
    }
}
