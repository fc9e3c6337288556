/*
 * Defines the element tree of an action. An abstract base holds the element type, id, group id,
 * order, title, note and ignore flag, and ActionGroup nests further elements in Commands. The
 * KnownType attributes let DataContract serialization accept ActionGroup and ActionCommand where
 * the base type is declared.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renraro.Model.Actions
{
    [KnownType(typeof(ActionGroup))]
    [KnownType(typeof(ActionCommand))]
    public abstract class ActionElementBase
    {
        private int? _id;
        private int? _groupId;

        public ActionElementBase(ActionElementType type)
        {
            Type = type;
        }

        public ActionElementType Type { get; set; }
        public int? Id
        {
            get => _id;
            // Any id of zero or below is stored as null, so both 0 and -5 read back as null, and a
            // null value stays null because the lifted comparison is false.
            set => _id = value <= 0 ? (int?)null : value;
        }
        public int? GroupId
        {
            get => _groupId;
            // Same rule as Id: a GroupId of 0 or below reads back as null.
            set => _groupId = value <= 0 ? (int?)null : value;
        }
        public int Order { get; set; }
        public string Title { get; set; }
        public string Note { get; set; }
        public bool Ignore { get; set; }
    }

    public class ActionGroup : ActionElementBase
    {
        public List<ActionElementBase> Commands { get; set; } = new List<ActionElementBase>();

        public ActionGroup()
            : base(ActionElementType.Group)
        {
        }
    }
}
