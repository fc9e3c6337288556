/*
 * Checks import configuration: standard item settings built from their default constants and
 * cloned, mapping and key comparers, number format conversions, supplier item settings with their
 * compound key, and feature group permits and captions. Tests that read rows build a DataTable
 * with the column names the readers look up and pass its data reader.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Renraro.Model;
using Renraro.Model.ImporterCommon;
using Renraro.Model.ImporterStandardItems;
using Renraro.Model.ImporterSupplierItems;
using Renraro.Model.SupplierPortal;
using Xunit;
using D = Renraro.Model.ImporterStandardItems.StandardItemsImportDefaults;

namespace Renraro.Model.Tests
{
    public class ImportSettingsTests
    {
        [Fact]
        public void StandardItemsImportSettings()
        {
            var mappings = new ImportMappings(new[] { new ImportMapping("A", "Color", "en", ByValueOrItemId.ByItemId) });
            // Every setting except base feature, key column and mappings comes from the default
            // constants aliased as D.
            var settings = new ImportStandardItemsSettings("Product", new KeyColumnName("#Id"), D.HeaderRow, D.FirstDataRow, mappings,
                D.CommandTimeout, D.NewItemHandling, D.EmptyCellHandling, D.MultiValueHandling, D.UnknownSelectableValueHandling,
                D.AmbiguousSelectableValueHandling, D.ValidationViolationHandling, D.BinaryCantRetrieveHandling,
                D.AlreadyExistingBinariesHandling, D.EmptyDataTableHandling, D.ReadExistingSelectableValuesHandling,
                D.OperatingMode, D.DateFormat, D.NumberFormat);
            // The default number format maps to the dot-decimal client format; multi-values merge
            // and unknown selectable values are created.
            Assert.Equal(ClientNumberFormat.DotAsDecSepCommaAsGroupSep, settings.ClientNumberFormat);
            Assert.Equal(MultiValueHandling.Merge, settings.MultiValueHandling);
            Assert.Equal(UnknownSelectableValueHandling.Create, settings.UnknownSelectableValueHandling);

            // The clone is taken before SetOperatingMode, so it keeps Normal; mappings, key column
            // name and number format are new objects that equal the originals, so none of them is
            // shared.
            var clone = settings.CloneAsImportStandardItemsSettings();
            settings.SetOperatingMode(OperatingMode.ValidateOnly);
            Assert.Equal(OperatingMode.Normal, clone.OperatingMode);
            Assert.Equal(OperatingMode.ValidateOnly, settings.OperatingMode);
            Assert.NotSame(settings.Mappings, clone.Mappings);
            Assert.NotSame(settings.KeyColumnName, clone.KeyColumnName);
            Assert.NotSame(settings.NumberFormat, clone.NumberFormat);
            Assert.Equal(settings.KeyColumnName, clone.KeyColumnName);
            Assert.Equal(settings.NumberFormat, clone.NumberFormat);
            Assert.True(new ImportMappingEqualityComparer().Equals(settings.Mappings.Single(), clone.Mappings.Single()));
            // Compared as strings: first data row 2, command timeout 300 and the default date
            // pattern.
            Assert.Equal(new[] { "Product", "2", "300", "Merge", "Create", "yyyyMMdd" },
                new object[] { clone.BaseFeatureName, clone.FirstDataRow, clone.CommandTimeout, clone.MultiValueHandling,
                    clone.UnknownSelectableValueHandling, clone.DateFormat }.Select(x => x.ToString()));
        }

        [Fact]
        public void ImportMappingsConversionsAndKeys()
        {
            // The false flag shows as Do not import and an id mapping appends .id; a missing
            // header displays as a placeholder with the given column number.
            var mapping = new ImportMapping("A", "Color", "en", ByValueOrItemId.ByItemId, false);
            Assert.Equal("A => Color_en.id (Do not import)", mapping.ToString());
            Assert.Equal("<No Header> (3)", new ImportMapping(null, "Color").ToDisplay(3));
            // The comparer ignores case in header, feature and language, keeps ByValue and
            // ByItemId apart, and throws for a null argument instead of returning false.
            var comparer = new ImportMappingEqualityComparer();
            var upper = new ImportMapping("a", "COLOR", "EN", ByValueOrItemId.ByItemId, false);
            Assert.True(comparer.Equals(mapping, upper));
            Assert.Equal(comparer.GetHashCode(mapping), comparer.GetHashCode(upper));
            Assert.False(comparer.Equals(mapping, new ImportMapping("A", "Color", "en", ByValueOrItemId.ByValue, false)));
            Assert.Throws<ArgumentNullException>(() => comparer.Equals(mapping, null));
            // A null source gives an empty mappings list.
            Assert.Empty(new ImportMappings(null));

            // Client and parameter number formats convert both ways; None maps to null, separators
            // matching no client format map back to None, and an undefined enum value throws.
            Assert.Equal(ClientNumberFormat.CommaAsDecSepDotAsGroupSep,
                Conversion.ConvertNumberFormatToClientNumberFormat(Conversion.ConvertClientNumberFormatToNumberFormat(ClientNumberFormat.CommaAsDecSepDotAsGroupSep)));
            Assert.Null(Conversion.ConvertClientNumberFormatToNumberFormat(ClientNumberFormat.None));
            Assert.Equal(ClientNumberFormat.None, Conversion.ConvertNumberFormatToClientNumberFormat(new NumberFormatParams(",", " ")));
            Assert.Throws<Exception>(() => Conversion.ConvertClientNumberFormatToNumberFormat((ClientNumberFormat)9));

            // String keys compare case-insensitively, with matching hashes.
            var keys = new StandardItemsKeyEqualityComparer(DataType.String);
            Assert.True(keys.Equals(new StandardItemsKey("ABC"), new StandardItemsKey("abc")));
            Assert.Equal(keys.GetHashCode(new StandardItemsKey("ABC")), keys.GetHashCode(new StandardItemsKey("abc")));
            Assert.False(keys.Equals(new StandardItemsKey("ABC"), new StandardItemsKey("ABD")));
        }

        [Fact]
        public void SupplierItemsImport()
        {
            // Supplier defaults replace multi-values, unlike the standard defaults that merge
            // them.
            var settings = new ImportSupplierItemsSettings("Product", SupplierItemsImportDefaults.CommandTimeout,
                SupplierItemsImportDefaults.NewItemHandling, SupplierItemsImportDefaults.EmptyCellHandling,
                SupplierItemsImportDefaults.UnknownSelectableValueHandling, SupplierItemsImportDefaults.AmbiguousSelectableValueHandling,
                SupplierItemsImportDefaults.MultiValueHandling, SupplierItemsImportDefaults.ValidationViolationHandling,
                SupplierItemsImportDefaults.BinaryCantRetrieveHandling, SupplierItemsImportDefaults.AlreadyExistingBinariesHandling,
                SupplierItemsImportDefaults.ReadExistingSelectableValuesHandling, SupplierItemStatus.Submitted,
                MandatoryValuesHandling.Ignore, CultureInfo.GetCultureInfo("de-DE"));
            Assert.Equal(SupplierItemStatus.Submitted, settings.WantedNewItemStatus);
            Assert.Equal(MandatoryValuesHandling.Ignore, settings.MandatoryValuesHandling);
            Assert.Equal("de-DE", settings.DataCulture.Name);
            Assert.Equal(MultiValueHandling.Replace, settings.MultiValueHandling);
            Assert.Equal("Product", settings.BaseFeatureName);

            // A null second part shows as (empty) and equals an empty string, and the first part
            // ignores case. Unlike the mapping comparer, this one returns false for one null and
            // true for two.
            var key = new SupplierCompoundKey("ACME", null);
            Assert.Equal("(ACME, (empty))", key.ToDisplayString());
            var comparer = new SupplierCompoundKeyEqualityComparer();
            Assert.True(comparer.Equals(key, new SupplierCompoundKey("acme", "")));
            Assert.Equal(comparer.GetHashCode(key), comparer.GetHashCode(new SupplierCompoundKey("acme", "")));
            Assert.False(comparer.Equals(key, new SupplierCompoundKey("acme", "1")));
            Assert.False(comparer.Equals(key, null));
            Assert.True(comparer.Equals(null, null));
        }

        [Fact]
        public void FeatureGroupPermits()
        {
            // Permits are int flags per user and security group; an unknown user or group gives
            // None, and HasPermits needs every requested flag, so adding CanDelete fails it.
            var sales = Guid.NewGuid();
            var table = new DataTable();
            table.Columns.Add("UserID", typeof(string));
            table.Columns.Add("SecurityGroupId", typeof(Guid));
            table.Columns.Add("SecurityGroupPermits", typeof(int));
            table.Rows.Add("jdoe", sales, (int)(Permits.CanRead | Permits.CanEdit));
            var permits = new CFeatureGroupUserPermits();
            permits.ReadFeatureGroups(table.CreateDataReader());
            Assert.Equal(Permits.CanRead | Permits.CanEdit, permits.GetUserPermits("jdoe", sales));
            Assert.Equal(Permits.None, permits.GetUserPermits("jdoe", Guid.NewGuid()));
            Assert.Equal(Permits.None, permits.GetUserPermits("other", sales));
            Assert.True(permits.HasPermits("jdoe", sales, Permits.CanRead));
            Assert.False(permits.HasPermits("jdoe", sales, Permits.CanRead | Permits.CanDelete));
            // Reading the same user and group again throws.
            Assert.Throws<ArgumentException>(() => permits.ReadFeatureGroups(table.CreateDataReader()));

            var groups = new DataTable();
            groups.Columns.Add("ID", typeof(Guid));
            groups.Columns.Add("Language", typeof(string));
            groups.Columns.Add("Txt", typeof(string));
            groups.Columns.Add("Type", typeof(byte));
            groups.Columns.Add("Order", typeof(int));
            groups.Rows.Add(sales, "en", "Sales", (byte)InformationGroupType.View, 3);
            // The group constructor reads the current row, so Read must come first; the byte Type
            // becomes the group type and Txt the caption.
            var reader = groups.CreateDataReader();
            reader.Read();
            var group = new CFeatureGroupLocal(reader);
            Assert.Equal(new object[] { sales, "en", "Sales", InformationGroupType.View, 3 },
                new object[] { group.ID, group.Language, group.Caption, group.GroupType, group.Order });

            var infos = new DataTable();
            foreach (var column in new[] { "Language", "Txt", "TxtAlternative", "Abbr", "Unit", "Help" })
                infos.Columns.Add(column, typeof(string));
            infos.Columns.Add("TypeID", typeof(int));
            // A DBNull help text reads as an empty string, and TypeID becomes the feature id.
            infos.Rows.Add("en", "Weight", "Mass", "W", "kg", DBNull.Value, 150);
            reader = infos.CreateDataReader();
            reader.Read();
            var info = new CFeatureInfo(reader);
            Assert.Equal(new object[] { 150, "en", "Weight", "Mass", "W", "kg", "" },
                new object[] { info.FeatureID, info.Language, info.Caption, info.CaptionAlternative, info.Abbr, info.Unit, info.Help });
        }
    }
}
