/*
 * Links one user to a dashboard, with an optional record id.
 */
namespace Renraro.Model {
    public class DashboardUserAccess {
        public int? Id { get; protected set; }
        public int? DashboardId { get; set; }
        public User User { get; private set; }

        public DashboardUserAccess(int? id, int? dashboardId, User user) {
            this.Id = id;
            this.DashboardId = dashboardId;
            this.User = user;
        }

        /// <summary>
        /// Id stays null here.
        /// </summary>
        public DashboardUserAccess(int? dashboardId, User user) {
            this.DashboardId = dashboardId;
            this.User = user;
        }

        /// <summary>
        /// Copy keeps the same User object but sets both Id and DashboardId to null.
        /// </summary>
        public DashboardUserAccess Copy() => new DashboardUserAccess(null, User);
    }
}
