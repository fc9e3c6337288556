using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardWidget_txtList : IDashboardWidget_txtList {
        List<DashboardWidget_txt> list = new List<DashboardWidget_txt>();

        /// <summary>
        /// Starts with one empty, unassigned text in the given language so a new widget always has
        /// a title entry for it.
        /// </summary>
        public DashboardWidget_txtList(string language) {
            list.Add(new DashboardWidget_txt(null, language, "", ""));
        }

        public DashboardWidget_txtList(IEnumerable<DashboardWidget_txt> textList) {
            list.AddRange(textList);
        }

        /// <summary>
        /// Only texts already assigned to this widget id are kept.
        /// </summary>
        public DashboardWidget_txtList CloneForWidgetId(int id) => new DashboardWidget_txtList(list.Where(wt => wt.WidgetId == id).Select(x => x.Clone()));
        public DashboardWidget_txtList Clone() => new DashboardWidget_txtList(list.Select(x => x.Clone()));

        public void Add(DashboardWidget_txt text) {
            // At most one text per language: an existing text with the same language and either
            // the same widget or no widget yet is replaced.
            var item = list.Where(x => (x.WidgetId == text.WidgetId || x.WidgetId == null) && x.Language == text.Language).FirstOrDefault();
            list.Remove(item);
            list.Add(text);
        }

        public void Remove(DashboardWidget_txt text) {
            list.Remove(text);
        }

        public IEnumerator<DashboardWidget_txt> GetEnumerator() {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return list.GetEnumerator();
        }
    }
}
