/*
 * Supplier access scope: all suppliers, all except those on a list, or only those on it.
 */
namespace Renraro.Model
{
    public enum DashboardOrganizationAccessType : byte
    {
        AllSuppliers = 0,
        AllSuppliersExceptOnList = 1,
        OnlyOnList = 2
    }
}
