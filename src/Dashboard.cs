/*
 * Describes a dashboard by its id, type, name, access strings, order, modification data and
 * sections. The first two constructors leave Name, Access and OrganizationAccess null, while the
 * third sets every member. WidgetLastModifiedDate is read from the sections.
 */
using System;

namespace Renraro.Model
{
    public class Dashboard
    {
        public int? Id { get; protected set; }
        public DashboardType Type { get; protected set; }
        /// <summary>
        /// This property is virtual so that DashboardAdmin can compute the name from its translated
        /// texts instead of storing it.
        /// </summary>
        public virtual string Name { get; protected set; }
        public string Access { get; private set; }
        public string OrganizationAccess { get; private set; }
        public int? Order { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// The setter is private, so only the constructors can set the date.
        /// </summary>
        public DateTime? ModifiedDate { get; private set; }
        /// <summary>
        /// Latest widget change over all sections, rows and widgets; throws if SectionList has been
        /// set to null. Admin dashboards read their own sections.
        /// </summary>
        public virtual DateTime? WidgetLastModifiedDate { get { return this.SectionList.WidgetLastModifiedDate; } }

        /// <summary>
        /// This is a public field that starts as an empty DashboardSections, so
        /// WidgetLastModifiedDate works before any sections are loaded. The full constructor
        /// replaces it.
        /// </summary>
        public IDashboardSections SectionList = new DashboardSections();

        public Dashboard(DashboardType type)
        {
            Type = type;
        }

        /// <summary>
        /// Used by DashboardAdmin. It leaves Name, the access strings and SectionList at their
        /// defaults.
        /// </summary>
        public Dashboard(int? id, DashboardType type, int? order, string modifiedBy, DateTime? modifiedDate)
        {
            Id = id;
            Type = type;
            Order = order;
            ModifiedDate = modifiedDate;
            ModifiedBy = modifiedBy;
        }

        public Dashboard(int id, DashboardType type, string name, string access, string organizationAccess, int order, string modifiedBy, DateTime modifiedDate, IDashboardSections sectionList)
        {
            this.Id = id;
            this.Type = type;
            this.Name = name;
            this.Access = access;
            this.OrganizationAccess = organizationAccess;
            this.Order = order;
            this.ModifiedDate = modifiedDate;
            this.ModifiedBy = modifiedBy;
            this.SectionList = sectionList;
        }
    }
}
