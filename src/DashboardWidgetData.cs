/*
 * Holds a widget's cached result as a list of data sets, each with an optional id, a name and a
 * count, built from a JSON array whose row shape depends on the widget's Action. GroupBy rows read
 * id, category and data and are sorted by count. HasValue and TotalCount rows read label and data,
 * and other actions leave the list empty. The Widget back-reference is left out of JSON
 * serialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardWidgetData {
        public const string CATEGORY = "category";
        public const string LABEL = "label";
        public const string DATA = "data";
        public const string ID = "id";
        public const string NULL = "NULL";
        [JsonIgnore]
        public IDashboardWidget Widget { get; set; }
        /// <summary>
        /// A public field, so Json.NET serializes it by default.
        /// </summary>
        public List<DashboardWidgetDataSet> dataSetList = new List<DashboardWidgetDataSet>();
        public Boolean dataListNeedLocalizableUpdate { get; set; } = true;
        /// <summary>
        /// Not set by parsing; Clone starts the copy with a new empty list.
        /// </summary>
        public List<DashboardWidgetDataSet> LastClickedDataSetList { get; private set; } = new List<DashboardWidgetDataSet>();

        public DashboardWidgetData(IDashboardWidget widget) {
            this.Widget = widget;
        }

        public DashboardWidgetData(DashboardWidget widget, String jsonString) {
            this.Widget = widget;
            parseJsonData(widget, jsonString);
        }

        public DashboardWidgetData(IDashboardWidget widget, List<DashboardWidgetDataSet> dataSetList) {
            this.Widget = widget;
            // The given list is used as passed, not copied.
            this.dataSetList = dataSetList;
        }

        public DashboardWidgetData Clone() {
            // Each data set is cloned, but the copy still points at the same Widget.
            return new DashboardWidgetData(Widget, dataSetList.Select(ds => ds.Clone()).ToList());
        }

        private void parseJsonData(DashboardWidget widget, String jsonString) {
            try {
                // Invalid JSON, or JSON that is not an array, throws JsonReaderException before
                // any row is added, which leaves the list empty; errors raised while reading row
                // values are not caught.
                JArray jarr = JArray.Parse(jsonString);
                switch (widget.Action) {
                    case DashboardWidgetActions.GroupBy:
                        addDataAsCategoryAndId(jarr);
                        orderDataSet();
                        break;
                    case DashboardWidgetActions.HasValue:
                        addDataAsLabel(jarr);
                        break;
                    case DashboardWidgetActions.TotalCount:
                        addDataAsLabel(jarr);
                        break;
                }
            }
            catch (Newtonsoft.Json.JsonReaderException) {
            }
        }

        private void orderDataSet() {
            // OrderBy is stable, so the counts 5, 2, 5 become 2, 5, 5 with the two fives in their
            // JSON order.
            this.dataSetList = this.dataSetList.OrderBy(x => x.Data).ToList();
        }

        protected void addData(int? id, String name, Int32 data) {
            // Each added row marks the list as needing a localization update; the flag also starts
            // true.
            dataListNeedLocalizableUpdate = true;
            this.dataSetList.Add(new DashboardWidgetDataSet(id, name, data));
        }

        private void addDataAsLabel(JArray json) {
            foreach (JToken v in json) {
                String name = v.Value<string>(LABEL);
                int data = v.Value<int>(DATA);
                addData(null, name, data);
            }
        }

        private void addDataAsCategoryAndId(JArray json) {
            foreach (JToken v in json) {
                // A row without an id, category or data field reaches Value<T> as a missing token,
                // which is not caught here.
                int id = v.Value<int>(ID);
                String name = v.Value<string>(CATEGORY);
                int data = v.Value<int>(DATA);
                addData(id, name, data);
            }
        }
    }
}
