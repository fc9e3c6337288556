/*
 * An abstract editable dashboard that keeps per-language names, user, group and organization
 * access lists, and admin sections. Its Name and WidgetLastModifiedDate are computed from these
 * lists. Two subclasses fix the DashboardType: the Renraro one passes null for the organization
 * access data, and the Supplier one requires an access type. Copy builds a new dashboard with a
 * null Id and Order, using each list's own Copy, so the result can be saved as a new dashboard.
 */
using System;
using System.Linq;
using Renraro.Localization;

namespace Renraro.Model
{
    /// <summary>
    /// Base class for different dashboard types
    /// </summary>
    public abstract class DashboardAdmin : Dashboard
    {
        /// <summary>
        /// Chooses which translation Name returns. The constructors set it once, and Copy passes it
        /// on.
        /// </summary>
        protected string _userLanguage;

        /// <summary>
        /// Returns the first text entry whose Language matches case-insensitively, so "EN" matches
        /// "en", and returns "" if none matches. Dashboard_TxtList must not be null.
        /// </summary>
        public override string Name => Dashboard_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.Name ?? "";
        public IDashboard_txtList Dashboard_TxtList { get; set; }
        /// <summary>
        /// Null for Renraro dashboards, since their constructors pass null.
        /// </summary>
        public DashboardOrganizationAccessType? OrganizationAccessType { get; protected set; }
        public IDashboardUserAccessList UserAccessList { get; set; } = new DashboardUserAccessList();
        public IDashboardUserGroupAccessList UserGroupAccessList { get; set; } = new DashboardUserGroupAccessList();
        /// <summary>
        /// The loading constructor overwrites these initializers with whatever it is given. For a
        /// Renraro dashboard that value is null.
        /// </summary>
        public DashboardOrganizationAccessList OrganizationAccessList { get; set; } = new DashboardOrganizationAccessList();
        /// <summary>
        /// This property hides the base SectionList field rather than overriding it, so code
        /// holding a Dashboard reference sees the base DashboardSections, not these admin sections.
        /// </summary>
        public IDashboardSectionsAdmin SectionList { get; set; } = new DashboardSectionsAdmin();
        /// <summary>
        /// Takes the latest ModifiedDate over the widget structures of every admin section,
        /// skipping structures without a Widget. Max over nullable values returns null when nothing
        /// is left. For example, widgets changed at t1 and t2 give t2, and a dashboard with no
        /// widgets gives null.
        /// </summary>
        public override DateTime? WidgetLastModifiedDate => SectionList.SelectMany(s => s.WidgetStructureList).Where(ws => ws.Widget != null).Select(ws => (DateTime?)ws.Widget.ModifiedDate).Max();

        /// <summary>
        /// This creating constructor adds one section captioned with the localized default text and
        /// starts an empty text list in the user's language. The field initializer has already
        /// created SectionList, so the Add call works.
        /// </summary>
        public DashboardAdmin(DashboardType type, DashboardOrganizationAccessType? organizationAccessType, string userLanguage) : base(type)
        {
            this._userLanguage = userLanguage;
            this.OrganizationAccessType = organizationAccessType;
            this.SectionList.Add(new DashboardSectionAdmin(LOC.TEXT(LOC.ID.APP_DASHBOARD_DEFAULT_SECTION), userLanguage));
            this.Dashboard_TxtList = new Dashboard_txtList(userLanguage);
        }

        /// <summary>
        /// This loading constructor takes every list from the caller and replaces the initializers,
        /// even when a list passed in is null.
        /// </summary>
        public DashboardAdmin(int? id, DashboardType type, DashboardOrganizationAccessType? organizationAccessType, int? order, string modifiedBy, DateTime? modifiedDate, IDashboard_txtList dashboard_txt, IDashboardSectionsAdmin sectionList, IDashboardUserAccessList userAccessList, IDashboardUserGroupAccessList userGroupAccessList, DashboardOrganizationAccessList organizationAccessList, string userLanguage) : base(id, type, order, modifiedBy, modifiedDate)
        {
            this._userLanguage = userLanguage;
            this.Dashboard_TxtList = dashboard_txt;
            this.UserAccessList = userAccessList;
            this.UserGroupAccessList = userGroupAccessList;
            this.OrganizationAccessList = organizationAccessList;
            this.OrganizationAccessType = organizationAccessType;
            this.SectionList = sectionList;
        }

        /// <summary>
        /// Each subclass rebuilds itself with its own constructor, which keeps its fixed
        /// DashboardType.
        /// </summary>
        public abstract DashboardAdmin Copy();
    }

    public class DashboardAdminRenraro : DashboardAdmin
    {
        /// <summary>
        /// Passes null as the organization access type.
        /// </summary>
        public DashboardAdminRenraro(string userLanguage) : base(DashboardType.Renraro, null, userLanguage) { }

        /// <summary>
        /// Passes null for the organization access list, so OrganizationAccessList ends up null on
        /// loaded and copied Renraro dashboards.
        /// </summary>
        public DashboardAdminRenraro(int? id, int? order, string modifiedBy, DateTime? modifiedDate, IDashboard_txtList dashboard_txt, IDashboardSectionsAdmin sectionList, IDashboardUserAccessList userAccessList, IDashboardUserGroupAccessList userGroupAccessList, string userLanguage) :
            base(id, DashboardType.Renraro, null, order, modifiedBy, modifiedDate, dashboard_txt, sectionList, userAccessList, userGroupAccessList, null, userLanguage)
        { }

        public override DashboardAdmin Copy()
        {
            // Id and Order are null while ModifiedBy and ModifiedDate are kept, so the copy is
            // unsaved and unordered.
            return new DashboardAdminRenraro(null, null, this.ModifiedBy, this.ModifiedDate, this.Dashboard_TxtList.Copy(), this.SectionList.Copy(), this.UserAccessList.Copy(), this.UserGroupAccessList.Copy(), this._userLanguage);
        }
    }

    public class DashboardAdminSupplier : DashboardAdmin
    {
        /// <summary>
        /// The access type here is not nullable, so every Supplier dashboard has one.
        /// </summary>
        public DashboardAdminSupplier(DashboardOrganizationAccessType organizationAccessType, string userLanguage) : base(DashboardType.Supplier, organizationAccessType, userLanguage) { }

        public DashboardAdminSupplier(int? id, DashboardOrganizationAccessType organizationAccessType, int? order, string modifiedBy, DateTime? modifiedDate, IDashboard_txtList dashboard_txt, IDashboardSectionsAdmin sectionList, IDashboardUserAccessList userAccessList, IDashboardUserGroupAccessList userGroupAccessList, DashboardOrganizationAccessList organizationAccessList, string userLanguage) :
            base(id, DashboardType.Supplier, organizationAccessType, order, modifiedBy, modifiedDate, dashboard_txt, sectionList, userAccessList, userGroupAccessList, organizationAccessList, userLanguage)
        { }

        public override DashboardAdmin Copy()
        {
            // Both constructors require a non-null access type, so this cast to the non-nullable
            // enum always succeeds.
            return new DashboardAdminSupplier(null, (DashboardOrganizationAccessType)this.OrganizationAccessType, null, this.ModifiedBy, this.ModifiedDate, this.Dashboard_TxtList.Copy(), this.SectionList.Copy(), this.UserAccessList.Copy(), this.UserGroupAccessList.Copy(), this.OrganizationAccessList.Copy(), this._userLanguage);
        }
    }
}
