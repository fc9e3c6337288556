/*
 * An editable dashboard section that stores its name per language in Section_TxtList and keeps a
 * flat widget structure list. Name reads and writes the entry for the user's language. Copy
 * produces a section without Id or DashboardId.
 */
using System;
using System.Linq;

namespace Renraro.Model
{
    public class DashboardSectionAdmin : DashboardSection
    {
        private string _userLanguage;

        public IDashboardSection_txtList Section_TxtList { get; set; }

        public override string Name
        {
            // Unlike the setter, the getter also requires SectionId to equal Id, so it never
            // returns an entry for another section. If no entry matches, it returns "".
            get { return Section_TxtList.Where(x => x.SectionId == Id && x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.Name ?? ""; }
            set
            {
                if (Section_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    // Renames every entry in the user's language. ToList forces the lazy Select to
                    // run, and without it no name would change.
                    Section_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).Select(x => { x.Name = value; return x; }).ToList();
                    return;
                }

                // Reached only when no entry exists for this language, so each language gets one
                // entry the first time a name is set.
                Section_TxtList.Add(new DashboardSection_txt(Id, _userLanguage, value));
            }
        }

        public IDashboardWidgetStructuresAdmin WidgetStructureList = new DashboardWidgetStructuresAdmin();

        /// <summary>
        /// for creating
        /// </summary>
        public DashboardSectionAdmin(string name, string userLanguage)
        {
            // _userLanguage and Section_TxtList must be set before Name, because the setter reads
            // both and would throw on a null list.
            this._userLanguage = userLanguage;
            this.Section_TxtList = new DashboardSection_txtList(userLanguage);
            this.Name = name;
            this.Order = 0;
        }

        private void init(int? id, int? dashboardId, int order, string userLanguage)
        {
            this._userLanguage = userLanguage;
            this.Id = id;
            this.DashboardId = dashboardId;
            this.Order = order;
        }

        /// <summary>
        /// for creating
        /// </summary>        
        public DashboardSectionAdmin(int order, IDashboardSection_txtList dashboardSection_txtList, IDashboardWidgetStructuresAdmin widgetStructureList, string userLanguage)
        {
            this.init(null, null, order, userLanguage);
            this.Section_TxtList = dashboardSection_txtList;
            this.WidgetStructureList = widgetStructureList;
        }

        /// <summary>
        /// for editing
        /// </summary>
        public DashboardSectionAdmin(int? id, int? dashboardId, int order, IDashboardSection_txtList dashboardSection_txtList, IDashboardWidgetStructuresAdmin widgetStructureList, string userLanguage)
        {
            this.init(id, dashboardId, order, userLanguage);
            this.Section_TxtList = dashboardSection_txtList;
            this.WidgetStructureList = widgetStructureList;
        }

        public DashboardSectionAdmin Copy()
        {
            // The copy gets new text and widget lists from their Copy methods and has no Id or
            // DashboardId, while keeping the same Order.
            return new DashboardSectionAdmin(this.Order, this.Section_TxtList.Copy(), this.WidgetStructureList.Copy(), this._userLanguage);
        }
    }
}
