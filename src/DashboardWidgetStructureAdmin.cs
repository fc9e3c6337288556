namespace Renraro.Model {
    /// <summary>
    /// Places a widget, or a line break when it holds no widget, at a position in a section.
    /// </summary>
    public class DashboardWidgetStructureAdmin : IDashboardWidgetStructure {
        public int? Id { get; protected set; }
        public int? SectionId { get; set; }
        public int? Order { get; set; }
        public IDashboardWidget Widget { get; set; }
        public bool IsLineBreak => Widget == null;
        public int? WidgetId => Widget?.Id;

        /// <summary>
        /// The widget's own titles; a line break has none.
        /// </summary>
        public string Title {
            get => Widget?.Title;
            set { if (Widget != null) Widget.Title = value; }
        }

        public string SubTitle {
            get => Widget?.SubTitle;
            set { if (Widget != null) Widget.SubTitle = value; }
        }

        public DashboardWidgetStructureAdmin(int? id, int? sectionId, int? order, IDashboardWidget widget) {
            Id = id;
            SectionId = sectionId;
            Order = order;
            Widget = widget;
        }

        /// <summary>
        /// Copy has no Id or SectionId so it can be stored as a new placement of the same widget.
        /// </summary>
        public DashboardWidgetStructureAdmin Copy() => new DashboardWidgetStructureAdmin(null, null, Order, Widget);
    }
}
