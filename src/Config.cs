namespace Renraro.Model
{
    /// <summary>
    /// Configuration tree node: ParentID links it to its parent and Order sets its place among
    /// siblings.
    /// </summary>
    public class Config
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public int RefID { get; set; }
        public int Order { get; set; }
        public CConfigNodeType NodeType { get; set; }
        public Model.ConfigChoice Choices { get; set; }
        public string ItemCaption { get; set; }

        /// <summary>
        /// For creating new config
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="nodeType"></param>
        /// <param name="refId"></param>
        /// <param name="order"></param>
        /// <param name="itemCaption"></param>
        /// <param name="choice"></param>
        public Config(int parentId, CConfigNodeType nodeType, int refId, int order, string itemCaption, Model.ConfigChoice choice)
        {
            this.ParentID = parentId;
            this.NodeType = nodeType;
            this.RefID = refId;
            this.Order = order;
            this.ItemCaption = itemCaption;
            this.Choices = choice;
        }
        /// <summary>
        /// For editing an existing config
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="nodeType"></param>
        /// <param name="refId"></param>
        /// <param name="order"></param>
        /// <param name="itemCaption"></param>
        /// <param name="choice"></param>
        public Config(int id, int parentId, CConfigNodeType nodeType, int refId, int order, string itemCaption, Model.ConfigChoice choice)
        {
            this.ID = id;
            this.ParentID = parentId;
            this.NodeType = nodeType;
            this.RefID = refId;
            this.Order = order;
            this.ItemCaption = itemCaption;
            this.Choices = choice;
        }
    }
}
