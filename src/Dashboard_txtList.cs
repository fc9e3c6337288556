using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class Dashboard_txtList : IDashboard_txtList {
        List<IDashboard_txt> list = new List<IDashboard_txt>();

        /// <summary>
        /// Starts with one empty, unassigned text in the given language so a new dashboard always
        /// has a name entry for it.
        /// </summary>
        public Dashboard_txtList(string language) {
            list.Add(new Dashboard_txt(null, null, language, ""));
        }

        public Dashboard_txtList(IEnumerable<IDashboard_txt> textList) {
            list.AddRange(textList);
        }

        public IDashboard_txtList Copy() => new Dashboard_txtList(list.Select(x => x.Copy()));

        public void Add(IDashboard_txt text) {
            // At most one text per language: an existing text with the same language and either
            // the same dashboard or no dashboard yet is replaced.
            var item = list.Where(x => (x.DashboardId == text.DashboardId || x.DashboardId == null) && x.Language == text.Language).FirstOrDefault();
            list.Remove(item);
            list.Add(text);
        }

        public void Remove(IDashboard_txt text) {
            list.Remove(text);
        }

        public IEnumerator<IDashboard_txt> GetEnumerator() {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return list.GetEnumerator();
        }
    }
}
