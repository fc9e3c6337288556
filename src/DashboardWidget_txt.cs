namespace Renraro.Model {
    public class DashboardWidget_txt {
        public int? Id { get; protected set; }
        public int? WidgetId { get; set; }
        public string Language { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }

        public DashboardWidget_txt(int? id, int? widgetId, string language, string title, string subTitle) {
            Id = id;
            init(widgetId, language, title, subTitle);
        }

        private void init(int? widgetId, string language, string title, string subTitle) {
            this.WidgetId = widgetId;
            this.Language = language;
            // Title and SubTitle are never null; a null argument becomes an empty string.
            this.Title = title ?? "";
            this.SubTitle = subTitle ?? "";
        }

        public DashboardWidget_txt(int? widgetId, string language, string title, string subTitle) {
            init(widgetId, language, title, subTitle);
        }

        /// <summary>
        /// Clone keeps Id and WidgetId, so the result still refers to the same stored text row.
        /// </summary>
        public DashboardWidget_txt Clone() => new DashboardWidget_txt(Id, WidgetId, Language, Title, SubTitle);
    }
}
