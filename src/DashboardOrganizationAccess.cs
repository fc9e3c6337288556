/*
 * Grants one organization access to one dashboard. Id and DashboardId are nullable to cover
 * entries that are not yet attached.
 */
namespace Renraro.Model
{
    public class DashboardOrganizationAccess
    {
        public int? Id { get; set; }
        public int? DashboardId { get; set; }
        public IOrganization Organization { get; set; }

        public DashboardOrganizationAccess(int? id, int? dashboardId, IOrganization organization)
        {
            this.Id = id;
            this.DashboardId = dashboardId;
            this.Organization = organization;
        }

        /// <summary>
        /// Id is left null.
        /// </summary>
        public DashboardOrganizationAccess(int? dashboardId, IOrganization organization)
        {
            this.DashboardId = dashboardId;
            this.Organization = organization;
        }

        public DashboardOrganizationAccess Copy()
        {
            // The copy has no Id and no DashboardId but refers to the same Organization, so it can
            // be attached to another dashboard.
            return new DashboardOrganizationAccess(null, this.Organization);
        }
    }
}
