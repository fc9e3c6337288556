/*
 * Describes one type config node whose choice is changing, with its column name, parent, root and
 * own reference ids, and the current and new choices. All members have private setters, so the
 * constructor fixes them once.
 */
using Renraro.Model;

namespace Pims.Dal
{
    public class TypeConfigToUpdate
    {
        public int ConfigID { get; private set; }
        public CConfigNodeType NodeType { get; private set; }
        public int ParentID { get; private set; }
        public string ColumnName { get; private set; }
        public int RootConfigRefID { get; private set; }
        public int ConfigRefID { get; private set; }
        public ConfigChoice CurrentChoices { get; private set; }
        public ConfigChoice NewChoice { get; private set; }


        /// <summary>
        /// Arguments are stored as given, without checks, so callers must pass consistent ids and
        /// choices.
        /// </summary>
        public TypeConfigToUpdate(int configID, CConfigNodeType nodeType, int parentID, string columnName,
            int rootConfigRefID, int configRefID, ConfigChoice currentChoices, ConfigChoice newChoice)
        {
            this.ConfigID = configID;
            this.NodeType = nodeType;
            this.ParentID = parentID;
            this.ColumnName = columnName;
            this.RootConfigRefID = rootConfigRefID;
            this.ConfigRefID = configRefID;
            this.CurrentChoices = currentChoices;
            this.NewChoice = newChoice;
        }
    }
}
