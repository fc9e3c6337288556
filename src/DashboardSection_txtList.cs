/*
 * Keeps the name texts of dashboard sections in a list. Add replaces an earlier entry for the same
 * language and section. The class can also build cloned lists, or copies with the ids removed,
 * through each entry's own Clone or Copy.
 */
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardSection_txtList : IDashboardSection_txtList {
        List<DashboardSection_txt> list = new List<DashboardSection_txt>();

        public DashboardSection_txtList(string language) {
            // A list made for a language starts with one blank entry that has no section id, so a
            // later Add for that language replaces it.
            list.Add(new DashboardSection_txt(null, language, ""));
        }

        public DashboardSection_txtList(IEnumerable<DashboardSection_txt> textList) {
            list.AddRange(textList);
        }

        /// <summary>
        /// Entries with a null SectionId never match, because a lifted comparison such as null == 5
        /// is false.
        /// </summary>
        public DashboardSection_txtList CloneForSectionId(int id) => new DashboardSection_txtList(list.Where(st => st.SectionId == id).Select(x => x.Clone()));
        public DashboardSection_txtList Clone() => new DashboardSection_txtList(list.Select(x => x.Clone()));
        public DashboardSection_txtList Copy() => new DashboardSection_txtList(list.Select(x => x.Copy()));

        public void Add(DashboardSection_txt text) {
            // Matches on an exact, case-sensitive Language and on an equal or null SectionId, and
            // removes only the first match; with no match, item is null and the text is simply
            // appended.
            var item = list.Where(x => (x.SectionId == text.SectionId || x.SectionId == null) && x.Language == text.Language).FirstOrDefault();
            list.Remove(item);
            list.Add(text);
        }

        public IEnumerator<DashboardSection_txt> GetEnumerator() {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return list.GetEnumerator();
        }
    }
}
