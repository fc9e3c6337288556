/*
 * Keeps one fixed, shared table of clause operators and maps between each operator's one-character
 * code, its Operator enum value and its display caption. The static constructor fills the
 * ClauseOperators collection, which is keyed by Id. Every named static property and the char
 * conversion read from that collection by key, so each call returns the same instance. The enum
 * conversion scans the same table for the first entry with a matching EnumId, and the two reverse
 * conversions read Id or EnumId off an instance.
 */
using System.Linq;

namespace Renraro.Model
{
    public class ClauseOperator
    {
        /// <summary>
        /// Runs once, before the first use of any static member. The codes are case-sensitive, so
        /// 'L' is LIKE and 'l' is NOT LIKE. A repeated Id would make the keyed collection's Add
        /// throw and leave the type unusable.
        /// </summary>
        static ClauseOperator()
        {
            Operators = new ClauseOperators()
            {
                new ClauseOperator() { Id = 'e', Caption = "=", Description = "Equal", EnumId = Operator.Equal },
                new ClauseOperator() { Id = 'n', Caption = "!=", Description = "Not Equal", EnumId = Operator.NotEqual },
                new ClauseOperator() { Id = 'x', Caption = "EXECUTE", Description = "Execute", EnumId = Operator.Execute },
                new ClauseOperator() { Id = 'L', Caption = "LIKE", Description = "Like", EnumId = Operator.Like },
                new ClauseOperator() { Id = 'l', Caption = "NOT LIKE", Description = "Not Like", EnumId = Operator.NotLike },
                new ClauseOperator() { Id = 'M', Caption = "MATCH", Description = "Match", EnumId = Operator.Match },
                new ClauseOperator() { Id = 'm', Caption = "NOT MATCH", Description = "Not Match", EnumId = Operator.NotMatch },
                new ClauseOperator() { Id = 'B', Caption = "BETWEEN", Description = "Between", EnumId = Operator.Between },
                new ClauseOperator() { Id = 'G', Caption = ">", Description = "Greater Than", EnumId = Operator.GreaterThan },
                new ClauseOperator() { Id = 'g', Caption = ">=", Description = "Greater Than or Equal", EnumId = Operator.GreaterThanoOrEqual },
                new ClauseOperator() { Id = 'S', Caption = "<", Description = "Smaller Than", EnumId = Operator.LessThan },
                new ClauseOperator() { Id = 's', Caption = "<=", Description = "Smaller Than or Equal", EnumId = Operator.LessThanOrEqual },
                new ClauseOperator() { Id = 'I', Caption = "IN", Description = "In", EnumId = Operator.In },
                new ClauseOperator() { Id = 'O', Caption = "NOT IN", Description = "Not In", EnumId = Operator.NotIn },
                new ClauseOperator() { Id = 'i', Caption = "IN HIERARCHY OF", Description = "In Hierarchy Of", EnumId = Operator.InHierarchyOf },
                new ClauseOperator() { Id = 'H', Caption = "HAS", Description = "Has", EnumId = Operator.Has },
                new ClauseOperator() { Id = 'h', Caption = "NOT HAS", Description = "Not Has", EnumId = Operator.NotHas },
                new ClauseOperator() { Id = 'D', Caption = "DO NOTHING", Description = "Do Nothing", EnumId = Operator.DoNothing },
                new ClauseOperator() { Id = 'v', Caption = "ISINVALID", Description = "Is Invalid", EnumId = Operator.IsInvalid }
            };
        }

        /// <summary>
        /// Each of these properties is a key lookup in Operators, so all callers share one mutable
        /// instance per operator. Setting Caption or Description on that instance changes it
        /// everywhere.
        /// </summary>
        public static ClauseOperator Equal => Operators['e'];

        public static ClauseOperator NotEqual => Operators['n'];

        public static ClauseOperator LIKE => Operators['L'];

        public static ClauseOperator NotLIKE => Operators['l'];

        public static ClauseOperator MATCH => Operators['M'];

        public static ClauseOperator NotMATCH => Operators['m'];

        public static ClauseOperator BETWEEN => Operators['B'];

        public static ClauseOperator GreaterThan => Operators['G'];

        public static ClauseOperator GreaterThanEqual => Operators['g'];

        public static ClauseOperator SmallerThan => Operators['S'];

        public static ClauseOperator SmallerThanEqual => Operators['s'];

        public static ClauseOperator In => Operators['I'];

        public static ClauseOperator NotIN => Operators['O'];

        public static ClauseOperator InHierarchyOf => Operators['i'];

        public static ClauseOperator HAS => Operators['H'];

        public static ClauseOperator NotHAS => Operators['h'];

        public static ClauseOperator Execute => Operators['x'];

        public static ClauseOperator DoNothing => Operators['D'];

        public static ClauseOperator IsInvalid => Operators['v'];


        /// <summary>
        /// Assigned only in the static constructor. The collection takes each item's key from its
        /// Id when the item is added.
        /// </summary>
        public static ClauseOperators Operators { get; }



        public ClauseOperator()
        {
        }

        public char Id { get; set; }

        public Operator EnumId { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }


        /// <summary>
        /// True for exactly two table entries, HAS ('H') and NOT HAS ('h').
        /// </summary>
        public bool IsHasOrNotHas
        {
            get { return EnumId == Operator.Has || EnumId == Operator.NotHas; }
        }

        /// <summary>
        /// Returns the caption, so GreaterThan prints "&gt;" and NotIN prints "NOT IN".
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }

        /// <summary>
        /// Key lookup in Operators; an unknown code such as 'z' throws KeyNotFoundException rather
        /// than returning null.
        /// </summary>
        public static explicit operator ClauseOperator(char id)
        {
            return Operators[id];
        }

        /// <summary>
        /// Linear scan of the table; an enum value with no entry makes First throw
        /// InvalidOperationException.
        /// </summary>
        public static explicit operator ClauseOperator(Operator enumId)
        {
            return Operators.First(x => x.EnumId == enumId);
        }

        /// <summary>
        /// A null operand throws NullReferenceException here and in the char conversion below.
        /// </summary>
        public static explicit operator Operator(ClauseOperator oper)
        {
            return oper.EnumId;
        }

        public static explicit operator char(ClauseOperator oper)
        {
            return oper.Id;
        }
    }
}
