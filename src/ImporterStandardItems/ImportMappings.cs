/*
 * Describes how one spreadsheet column maps onto a feature, and keeps an ordered set of such
 * mappings. ImportMapping is immutable and turns nulls into defaults in its constructor, which
 * lets ImportMappingEqualityComparer compare and hash its strings case-insensitively without null
 * checks. ImportMappings wraps a List and makes deep copies by cloning each mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Renraro.Utils;

namespace Renraro.Model.ImporterStandardItems
{
    public class ImportMapping: ICloneable
    {
        public string ExcelHeader { get; }
        public string FeatureNameOrId { get; }
        public string Language { get; }
        public ByValueOrItemId ByValueOrItemId { get; }
        public bool DoImport { get; }

        public ImportMapping(string excelHeader, string featureName, string language = null,
            ByValueOrItemId? byValueOrItemId = null, bool? doImport = null)
        {
            // Null strings become empty, so HasLanguage and the comparer see "" rather than null;
            // byValueOrItemId defaults to ByValue and doImport to true.
            this.ExcelHeader = excelHeader ?? "";
            this.FeatureNameOrId = featureName ?? "";
            this.Language = language ?? "";
            this.ByValueOrItemId = byValueOrItemId ?? ByValueOrItemId.ByValue;
            this.DoImport = doImport ?? true;
        }

        public bool HasLanguage => !string.IsNullOrEmpty(Language);
        public bool IsByValue => ByValueOrItemId == ByValueOrItemId.ByValue;
        public bool IsByItemId => ByValueOrItemId == ByValueOrItemId.ByItemId;

        public override string ToString()
        {
            // Example: header Price, feature Cost, language de, ByItemId and importing give "Price
            // => Cost_de.id (Do Import)"; with no language the null term adds nothing.
            return this.ExcelHeader + " => " + this.FeatureNameOrId +
                (!string.IsNullOrEmpty(Language) ? "_" + Language : null) +
                (ByValueOrItemId == ByValueOrItemId.ByItemId ? ".id" : "") +
                " (" + (DoImport ? "Do Import" : "Do not import") + ")";
        }

        public string ToDisplay(int? mappingNo = null)
        {
            // mappingNo only adds a suffix, e.g. an empty header with 2 gives "<No Header> (2)".
            return (!string.IsNullOrEmpty(ExcelHeader) ? ExcelHeader : "<No Header>") +
                (mappingNo != null ? $" ({mappingNo})" : "");
        }

        public object Clone()
        {
            return new ImportMapping(this.ExcelHeader, this.FeatureNameOrId, this.Language, this.ByValueOrItemId,
                this.DoImport);
        }

        public ImportMapping CloneAsImportMapping()
        {
            // Clone always builds an ImportMapping, so this cast does not yield null.
            return this.Clone() as ImportMapping;
        }

        public string ToDebugDisplay()
        {
            return
                $"ExcelHeader: '{ExcelHeader}' => FeatureNameOrId: '{FeatureNameOrId}', Language: '{Language}', ByValueOrItemId: {ByValueOrItemId}, " +
                $"DoImport: {DoImport}";
        }
    }

    public class ImportMappingEqualityComparer : IEqualityComparer<ImportMapping>
    {
        public bool Equals(ImportMapping x, ImportMapping y)
        {
            // Null mappings are rejected rather than treated as equal.
            if (x == null || y == null)
            {
                throw new ArgumentNullException();
            }

            // All five members must match; the three strings ignore case, so headers "PRICE" and
            // "price" are equal.
            return string.Equals(x.ExcelHeader, y.ExcelHeader, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(x.FeatureNameOrId, y.FeatureNameOrId, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(x.Language, y.Language, StringComparison.OrdinalIgnoreCase) &&
                x.ByValueOrItemId == y.ByValueOrItemId && x.DoImport == y.DoImport;
        }

        public int GetHashCode(ImportMapping o)
        {
            if (o == null)
            {
                throw new ArgumentNullException();
            }

            // Hashes the strings with the same OrdinalIgnoreCase rule as Equals, so mappings that
            // compare equal also hash equal.
            return HashUtil.CombineHashCodes(new List<int>()
            {
                StringComparer.OrdinalIgnoreCase.GetHashCode(o.ExcelHeader),
                StringComparer.OrdinalIgnoreCase.GetHashCode(o.FeatureNameOrId),
                StringComparer.OrdinalIgnoreCase.GetHashCode(o.Language),
                o.ByValueOrItemId.GetHashCode(),
                o.DoImport.GetHashCode()
            });
        }
    }

    public class ImportMappings : IEnumerable<ImportMapping>, ICloneable
    {
        /// <summary>
        /// Keeps mappings in insertion order; Add accepts duplicates.
        /// </summary>
        List<ImportMapping> _list = new List<ImportMapping>();

        public ImportMappings()
        {
        }

        public ImportMappings(IEnumerable<ImportMapping> mappings)
        {
            if (mappings != null)
            {
                // A null sequence gives an empty set rather than throwing.
                _list.AddRange(mappings);
            }
        }

        public void Add(ImportMapping mapping)
        {
            _list.Add(mapping);
        }

        public int Count => _list.Count;
        public IEnumerator<ImportMapping> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public object Clone()
        {
            // Each mapping is cloned, so the copy shares no ImportMapping instance with this one.
            return new ImportMappings(_list.Select(im => im.CloneAsImportMapping()));
        }

        public ImportMappings CloneAsImportMappings()
        {
            return this.Clone() as ImportMappings;
        }
    }
}
