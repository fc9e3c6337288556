namespace Renraro.Model {
    /// <summary>
    /// One bar or slice of a widget's result: an optional id, its label and its count.
    /// </summary>
    public class DashboardWidgetDataSet {
        public int? Id { get; set; }
        public string Name { get; set; }
        public int Data { get; set; }

        public DashboardWidgetDataSet(int? id, string name, int data) {
            Id = id;
            Name = name;
            Data = data;
        }

        public DashboardWidgetDataSet Clone() => new DashboardWidgetDataSet(Id, Name, Data);
    }
}
