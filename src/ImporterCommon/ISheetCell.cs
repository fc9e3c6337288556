/*
 * Import enumerations stating whether a cell comes from a data table or from Excel, and how
 * hierarchy values in cells are read and compared; each zero member is the default.
 */
namespace Renraro.Model.ImporterCommon
{
    public enum CellKind
    {
        DataTable = 0,
        Excel = 1,
    }

    public enum HierarchyBehavior
    {
        Indetermined = 0,
        FullPath = 1,
        SinglePathElement = 2,
    }

    public enum HierarchyBehaviorCompare
    {
        Enforce = 0,
        Ignore = 1,
    }
}
