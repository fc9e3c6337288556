namespace Renraro.Model
{
    /// <summary>
    /// Contains the data for a custom sorting of an item within a FeatureSelectableCatalog or a FeatureSelectableLeadCatalog
    /// </summary>
    public class ListSorting
    {
        /// <summary>
        /// CatalogSpecType and CatalogItemId are set only here; ItemId and Order can change later.
        /// </summary>
        public ListSorting(int catalogSpecType, int catalogItemId, int itemId, int order)
        {
            CatalogSpecType = catalogSpecType;
            CatalogItemId = catalogItemId;
            ItemId = itemId;
            Order = order;
        }

        // ReSharper disable UnusedAutoPropertyAccessor.Local
        public int CatalogSpecType { get; private set; }
        public int CatalogItemId { get; private set; }
        // ReSharper restore UnusedAutoPropertyAccessor.Local
        public int ItemId { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Sorting entry for an item that has a parent inside a hierarchy.
    /// </summary>
    public class HierarchyListSorting : ListSorting
    {
        public HierarchyListSorting(int catalogSpecType, int catalogItemId, int parentId, int itemId, int order)
            : base (catalogSpecType, catalogItemId, itemId, order)
        {
            ParentId = parentId;

        }

        public int ParentId { get; set; }
    }
}
