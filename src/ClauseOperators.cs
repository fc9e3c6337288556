using System;
using System.Collections.ObjectModel;

namespace Renraro.Model
{
    /// <summary>
    /// Operators keyed by their one-character id. Ids are case-sensitive, so 'L' and 'l' are
    /// different operators.
    /// </summary>
    public class ClauseOperators : KeyedCollection<char, ClauseOperator>
    {
        protected override char GetKeyForItem(ClauseOperator item)
        {
            return item.Id;
        }

        /// <summary>
        /// Selecteert de gevraagde operatoren uit ClauseOperator.Operators,
        /// op volgorde zoals in ClauseOperator.Operators. Die operatoren worden
        /// toegevoegd aan de parameter into, die om die reden niet null mag zijn.
        /// </summary>
        public static void Select(char[] ids, ClauseOperators into)
        {
            // The outer loop over Operators keeps the master order whatever order the ids come in.
            // Ids that are unknown or repeated are skipped, and operators already in the target
            // are not added twice.
            foreach (ClauseOperator coperator in ClauseOperator.Operators)
            {
                foreach (char id in ids)
                {
                    if (id == coperator.Id)
                    {
                        if (into.Contains(coperator))
                            break;

                        into.Add(coperator);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Case-insensitive match on the caption, e.g. "not like" finds NOT LIKE. Returns null when
        /// none matches, and throws on a null caption.
        /// </summary>
        public static ClauseOperator FindByCaption(string caption)
        {
            foreach (ClauseOperator c in ClauseOperator.Operators)
            {
                if (c.Caption.ToLower() == caption.ToLower())
                    return c;
            }
            return null;
        }

    }
}
