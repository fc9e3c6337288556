/*
 * An action list entry that also carries its command and group elements and an ignore flag.
 */
using System.Collections.Generic;

namespace Renraro.Model.Actions
{
    public class Action : ActionListItem
    {
        public List<ActionElementBase> Elements { get; set; } = new List<ActionElementBase>();
        public bool Ignore { get; set; }
    }
}
