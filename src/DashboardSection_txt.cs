/*
 * Holds one language's name text for a dashboard section, with an optional record id and section
 * id; a null name is stored as an empty string.
 */
namespace Renraro.Model {
    public class DashboardSection_txt {
        public int? Id { get; protected set; }
        public int? SectionId { get; set; }
        public string Language { get; set; }
        public string Name { get; set; }

        public DashboardSection_txt(int? id, int? sectionId, string language, string name) {
            Id = id;
            init(sectionId, language, name);
        }

        private void init(int? sectionId, string language, string name) {
            this.SectionId = sectionId;
            this.Language = language;
            this.Name = name ?? "";
        }

        /// <summary>
        /// Id stays null here; only the four-argument constructor and Clone set it.
        /// </summary>
        public DashboardSection_txt(int? sectionId, string language, string name) {
            init(sectionId, language, name);
        }

        public DashboardSection_txt Clone() => new DashboardSection_txt(Id, SectionId, Language, Name);
        /// <summary>
        /// Copy clears both Id and SectionId and keeps only Language and Name, while Clone keeps
        /// all four values.
        /// </summary>
        public DashboardSection_txt Copy() => new DashboardSection_txt(null, null, Language, Name);
    }
}
