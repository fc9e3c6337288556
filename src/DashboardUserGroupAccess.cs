/*
 * Links one user group to a dashboard, with an optional record id.
 */
namespace Renraro.Model {
    public class DashboardUserGroupAccess {
        public int? Id { get; protected set; }
        public int? DashboardId { get; set; }
        public UserGroup Group { get; private set; }

        public DashboardUserGroupAccess(int? id, int? dashboardId, UserGroup group) {
            this.Id = id;
            this.DashboardId = dashboardId;
            this.Group = group;
        }

        /// <summary>
        /// Id stays null here.
        /// </summary>
        public DashboardUserGroupAccess(int? dashboardId, UserGroup group) {
            this.DashboardId = dashboardId;
            this.Group = group;
        }

        /// <summary>
        /// Copy keeps the same UserGroup object but sets both Id and DashboardId to null.
        /// </summary>
        public DashboardUserGroupAccess Copy() => new DashboardUserGroupAccess(null, Group);
    }
}
