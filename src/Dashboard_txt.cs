namespace Renraro.Model {
    public class Dashboard_txt : IDashboard_txt {
        public int? Id { get; protected set; }
        public int? DashboardId { get; set; }
        public string Language { get; set; }
        public string Name { get; set; }

        public Dashboard_txt(int? id, int? dashboardId, string language, string name) {
            Id = id;
            DashboardId = dashboardId;
            Language = language;
            // Name is never null; a null argument becomes an empty string.
            Name = name ?? "";
        }

        /// <summary>
        /// Copy drops Id and DashboardId, giving a text that belongs to no dashboard yet.
        /// </summary>
        public Dashboard_txt Copy() => new Dashboard_txt(null, null, Language, Name);
    }
}
