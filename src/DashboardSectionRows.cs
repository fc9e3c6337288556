using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model
{
    /// <summary>
    /// Should not be used directly, use DashboardSectionAdmin or DashboardSection
    /// </summary>
    public class DashboardSectionRows : IDashboardSectionRows
    {
        /// <summary>
        /// Null when there are no rows; otherwise the latest date, where Max ignores rows whose
        /// date is null.
        /// </summary>
        public DateTime? WidgetLastModifiedDate { get { return list.Count > 0 ? list.Max(sl => sl.WidgetLastModifiedDate) : null; } }

        private List<IDashboardSectionRow> list = new List<IDashboardSectionRow>();

        public DashboardSectionRows(int sectionId, IDashboardWidgetStructures widgetStructureList)
        {
            // Create the first row, so that we can add widgets there
            var widgetStructures = new DashboardWidgetStructures();
            // Row 0 always exists, even when the section has no widgets.
            var rowIndex = 0;
            list.Add(new DashboardSectionRow(sectionId, rowIndex, widgetStructures));

            // Loop through all widget structures for the section
            // If line break != null, create new row, else add to current row
            foreach (var widgetStructure in widgetStructureList.Where(ws => ws.SectionId == sectionId))
            {
                // Insert a new line
                if (widgetStructure.IsLineBreak)
                {
                    // A line break is not stored as a widget; it only ends the current row, so two
                    // in a row give an empty row.
                    rowIndex++;
                    widgetStructures = new DashboardWidgetStructures();
                    list.Add(new DashboardSectionRow(sectionId, rowIndex, widgetStructures));
                }
                // Insert a widget
                else
                {
                    widgetStructures.Add(widgetStructure);
                }
            }
        }

        public void Add(IDashboardSectionRow section)
        {
            list.Add(section);
        }

        public void Remove(IDashboardSectionRow section)
        {
            list.Remove(section);
        }

        public IEnumerator<IDashboardSectionRow> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
