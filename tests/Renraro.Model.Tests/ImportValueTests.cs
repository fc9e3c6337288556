/*
 * Checks the shared import value layer: distinct lists and their intersection helper, import
 * values and their display, PQL and debug forms, value and binary comparers, binary cell strings
 * and cells, column name parsing and feature name rules, import formatting, and small value types.
 * Many checks expect that reading the wrong accessor or mixing value kinds throws rather than
 * yielding a default. One test swaps the thread culture and restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Renraro.Model;
using Renraro.Model.ImporterCommon;
using Renraro.Model.ImporterExporterCommon;
using Xunit;
using ExtCompareKind = Renraro.Model.ImporterExporterCommon.CompareKind;

namespace Renraro.Model.Tests
{
    public class ImportValueTests
    {
        [Fact]
        public void DistinctLists()
        {
            // With a case-insensitive comparer, null and case duplicates are dropped, keeping the
            // first spelling and order: a, b, null, A, a become a, b. Remove matches by the
            // comparer too.
            var list = new DistinctList<string>(new[] { "a", "b", null, "A", "a" }, StringComparer.OrdinalIgnoreCase);
            Assert.Equal(new[] { "a", "b" }, list);
            list.Remove("B");
            Assert.Equal(new[] { "a" }, list.ToList());
            var colors = new DistinctList<string>(new[] { "Red", "Blue" }, StringComparer.OrdinalIgnoreCase);
            // Intersection keeps the list's own spelling, Red, though the other side has red.
            colors.IntersectWith(new[] { "red" });
            Assert.Equal(new[] { "Red" }, colors);
            // Order follows first occurrence, 3, 1, 2, and survives intersection, giving 3, 2;
            // intersecting with null empties the list.
            var numbers = new[] { 3, 1, 3, 2 }.ToDistinctList();
            Assert.Equal(new[] { 3, 1, 2 }, numbers);
            numbers.IntersectWith(new[] { 2, 3, 9 });
            Assert.Equal(new[] { 3, 2 }, numbers);
            numbers.IntersectWith(null);
            Assert.True(numbers.Count == 0);

            var first = new DistinctList<int>(new[] { 1, 2, 3 });
            // Null lists are skipped and the rest intersected in the first list's order, giving 2,
            // 3; a single non-null list comes back as the same instance, disjoint lists give an
            // empty result and only nulls give null.
            Assert.Equal(new[] { 2, 3 }, DistinctListHelper.IntersectAllNonNullLists(new List<DistinctList<int>> { null, first, new DistinctList<int>(new[] { 3, 2 }) }));
            Assert.Same(first, DistinctListHelper.IntersectAllNonNullLists(new List<DistinctList<int>> { first, null }));
            Assert.Empty(DistinctListHelper.IntersectAllNonNullLists(new List<DistinctList<int>> { first, new DistinctList<int>(4), new DistinctList<int>(1) }));
            Assert.Null(DistinctListHelper.IntersectAllNonNullLists(new List<DistinctList<int>> { null }));
        }

        [Fact]
        public void ImportValues()
        {
            // A number displays quoted and goes into PQL unquoted; the Excel cell at column 2, row
            // 3 prints as B3.
            var number = new ImportValue(1.50, new Cell(2, 3, CellKind.Excel));
            Assert.Equal("'1.5'", number.ToDisplay());
            Assert.Equal("1.5", number.AsPqlString);
            Assert.Equal("B3", number.Cell.ToString());
            // Dates drop the time of day in both forms; a value built without a cell throws on
            // Cell.
            var date = new ImportValue(new DateTime(2020, 1, 5, 14, 30, 0));
            Assert.Equal("2020-01-05", date.ToDisplay(Quotes.WithoutQuotes));
            Assert.Equal("2020-01-05", date.AsPqlString);
            Assert.False(date.HasCell);
            Assert.Throws<Exception>(() => date.Cell);
            // Item ids display unquoted, parent ids quoted; the debug form names the kind.
            Assert.Equal("ItemId: 7", new ImportValue(7, ImportValueKind.ItemId).ToDebugString());
            Assert.Equal("7", new ImportValue(7, ImportValueKind.ItemId).ToDisplay());
            Assert.Equal("'4'", new ImportValue(4, ImportValueKind.ParentId).ToDisplay());
            Assert.Equal("<Empty>", new ImportValue(ImportValueType.Empty).ToDebugString());

            // A full path displays its elements joined by a pipe inside one pair of quotes, while
            // the Hierarchy list quotes each element and separates them with semicolons;
            // hierarchies and booleans have no PQL form.
            var hierarchy = new ImportValue(new List<ImportValue> { new ImportValue("Tools"), new ImportValue("Saws") }, HierarchyBehavior.FullPath);
            Assert.Equal("'Tools|Saws'", hierarchy.ToDisplay());
            Assert.Equal("Hierarchical [FULL, 2]: 'Tools', 'Saws'", hierarchy.ToDebugString());
            Assert.Throws<Exception>(() => hierarchy.AsPqlString);
            Assert.Throws<Exception>(() => new ImportValue(true).AsPqlString);
            Assert.Equal("'Tools';'Saws'", hierarchy.Hierarchy.ToDisplay());

            // Accessors check the kind, so String on a number and HierarchyBehavior on a flat
            // value throw, as do an empty string, a null number, an int with ExplicitValue and the
            // type-only constructor for Number.
            Assert.Throws<Exception>(() => number.String);
            Assert.Throws<Exception>(() => new ImportValue(""));
            Assert.Throws<Exception>(() => new ImportValue((double?)null));
            Assert.Throws<ArgumentException>(() => new ImportValue(1, ImportValueKind.ExplicitValue));
            Assert.Throws<Exception>(() => new ImportValue(ImportValueType.Number));
            Assert.Throws<Exception>(() => number.HierarchyBehavior);

            // Row ids must be set before reading. A hierarchy takes none itself; its last element
            // carries them, and HierarchicalLeafRowItemId returns that leaf's 20.
            Assert.Throws<Exception>(() => number.RowItemId);
            number.SetRowItemAndParentId(10, 11);
            Assert.Equal(new[] { 10, 11 }, new[] { number.RowItemId, number.RowParentItemId });
            Assert.Throws<Exception>(() => hierarchy.SetRowItemAndParentId(1, 2));
            hierarchy.Hierarchy.Last().SetRowItemAndParentId(20, 19);
            Assert.Equal(20, hierarchy.HierarchicalLeafRowItemId);
        }

        [Fact]
        public void ImportValueComparers()
        {
            // The plain comparer honours ordinal comparison, so case matters; the selectable one
            // ignores case and hashes alike.
            var strings = new ImportValueEqualityComparer(DataType.String, StringComparison.Ordinal);
            Assert.False(strings.Equals(new ImportValue("Red"), new ImportValue("RED")));
            var selectable = new SelectableImportValueEqualityComparer(DataType.String);
            Assert.True(selectable.Equals(new ImportValue("Red"), new ImportValue("RED")));
            Assert.Equal(selectable.GetHashCode(new ImportValue("Red")), selectable.GetHashCode(new ImportValue("RED")));
            // Empty values equal each other but no string; item ids compare by number, while an
            // item id against a string throws.
            Assert.True(strings.Equals(new ImportValue(ImportValueType.Empty), new ImportValue(ImportValueType.Empty)));
            Assert.False(strings.Equals(new ImportValue(ImportValueType.Empty), new ImportValue("x")));
            Assert.True(strings.Equals(new ImportValue(3, ImportValueKind.ItemId), new ImportValue(3, ImportValueKind.ItemId)));
            Assert.Throws<Exception>(() => strings.Equals(new ImportValue(3, ImportValueKind.ItemId), new ImportValue("3")));

            // By default the selectable comparer ignores hierarchy behavior in Equals and hash;
            // Enforce makes it count, and a hierarchy against a flat value throws.
            ImportValue path(HierarchyBehavior behavior) => new ImportValue(new List<ImportValue> { new ImportValue("A"), new ImportValue("B") }, behavior);
            Assert.True(selectable.Equals(path(HierarchyBehavior.FullPath), path(HierarchyBehavior.SinglePathElement)));
            Assert.Equal(selectable.GetHashCode(path(HierarchyBehavior.FullPath)), selectable.GetHashCode(path(HierarchyBehavior.SinglePathElement)));
            Assert.False(new SelectableImportValueEqualityComparer(DataType.String, HierarchyBehaviorCompare.Enforce)
                .Equals(path(HierarchyBehavior.FullPath), path(HierarchyBehavior.SinglePathElement)));
            Assert.Throws<Exception>(() => selectable.Equals(path(HierarchyBehavior.FullPath), new ImportValue("A")));

            // A number against a string throws.
            var numbers = new ImportValueEqualityComparer(DataType.Number, StringComparison.Ordinal);
            Assert.True(numbers.Equals(new ImportValue(2.0), new ImportValue(2.0)));
            Assert.Throws<Exception>(() => numbers.Equals(new ImportValue(2.0), new ImportValue("2")));
        }

        /// <summary>
        /// Each call gets a new Guid, so the equal pairs below show the binary comparer does not
        /// look at it.
        /// </summary>
        static BinaryData binary(string name, int checkSum) =>
            new BinaryData(BinaryOrigin.Import, Guid.NewGuid(), name, "png", DataType.Image, 100, checkSum, DateTime.Today);

        [Fact]
        public void BinaryCellsAndBinaryData()
        {
            // A scheme in any case marks a URI, a leading slash a path, anything else a file name;
            // blank text throws.
            Assert.Equal(CellStringKind.Uri, new BinaryCellString("HTTPS://cdn.example/a.png", DataType.Image, null).Kind);
            Assert.Equal(CellStringKind.Path, new BinaryCellString("/images/a.png", DataType.Image, null).Kind);
            Assert.Equal(CellStringKind.FileName, new BinaryCellString("a.png", DataType.Image, null).Kind);
            Assert.Throws<PImportStringFoundIsNotValidUrlPathOrFileName>(() => new BinaryCellString("  ", DataType.Image, null));
            // File names compare case-insensitively across data types, but URIs differing only in
            // case do not match.
            var cells = new BinaryCellStringEqualityComparer();
            Assert.True(cells.Equals(new BinaryCellString("A.PNG", DataType.Image, null), new BinaryCellString("a.png", DataType.File, null)));
            Assert.Equal(cells.GetHashCode(new BinaryCellString("A.PNG", DataType.Image, null)), cells.GetHashCode(new BinaryCellString("a.png", DataType.Image, null)));
            Assert.False(cells.Equals(new BinaryCellString("http://x/A.png", DataType.Image, null), new BinaryCellString("http://x/a.png", DataType.Image, null)));

            // Binary data matches on case-sensitive name and on checksum; image import values
            // compare through that data.
            var data = new BinaryDataEqualityComparer();
            Assert.True(data.Equals(binary("logo", 5), binary("logo", 5)));
            Assert.Equal(data.GetHashCode(binary("logo", 5)), data.GetHashCode(binary("logo", 5)));
            Assert.False(data.Equals(binary("logo", 5), binary("logo", 6)));
            Assert.False(data.Equals(binary("logo", 5), binary("Logo", 5)));
            Assert.Equal("logo.png", binary("logo", 5).FileNameWithExtension);
            var images = new ImportValueEqualityComparer(DataType.Image, StringComparison.Ordinal);
            Assert.True(images.Equals(new ImportValue(binary("logo", 5)), new ImportValue(binary("logo", 5))));

            // Column names count in base 26 with no zero digit: 702 is 26 times 26 plus 26, ZZ,
            // and 703 is 676 plus 26 plus 1, AAA.
            Assert.Equal(new[] { "A", "Z", "AA", "AZ", "BA", "ZZ", "AAA" }, new[] { 1, 26, 27, 52, 53, 702, 703 }.Select(ExcelUtil.GetExcelColumnName));
            // A plain cell prints as coordinates, and cells of different kinds differ at the same
            // position.
            Assert.Equal("(2,3)", new Cell(2, 3).ToString());
            Assert.True(new Cell(2, 3).Equals(new Cell(2, 3)));
            Assert.False(new Cell(2, 3).Equals(new Cell(2, 3, CellKind.Excel)));
            // A pair needs both cells; ExcelCell returns the Excel-kind one, here the second.
            Assert.Throws<Exception>(() => new CellPair(new Cell(1, 1, CellKind.Excel), null));
            Assert.Throws<Exception>(() => new CellPair(null, new Cell(1, 1)));
            Assert.Equal(CellKind.Excel, new CellPair(new Cell(1, 1), new Cell(2, 2, CellKind.Excel)).ExcelCell.CellKind);
        }

        [Fact]
        public void ColumnNamesAndDesignators()
        {
            // A leading # marks a comment and a trailing .Id the id designator; the language
            // follows the name after an underscore and may contain one, as de_CH after
            // _ParentPath.
            ColumnNameUtil.SplitColumnName("#Color_en.Id", out var name, out var language, out var comment, out var id);
            Assert.Equal(new object[] { "Color", "en", CommentKind.CommentedOut, IdDesignator.HasIdDesignator }, new object[] { name, language, comment, id });
            ColumnNameUtil.SplitColumnName("_ParentPath_de_CH", out name, out language, out comment, out id);
            Assert.Equal(new object[] { "_ParentPath", "de_CH", CommentKind.NotCommentedOut, IdDesignator.NoIdDesignator }, new object[] { name, language, comment, id });
            // A name with a language suffix is not clean.
            Assert.True(ColumnNameUtil.IsCleanColumnName("Color"));
            Assert.False(ColumnNameUtil.IsCleanColumnName("Color_en"));
            Assert.True(ColumnNameUtil.IsBaseFeatureDesignatorWithPossibleExtraInfo("_value_en", out language));
            Assert.True(ColumnNameUtil.IsAnyDesignator("_ParentId"));
            // A digits-only name yields its feature id, 150, with language and designator split
            // off; the escaped characters in the next call are not accepted as digits.
            Assert.True(ColumnNameUtil.TryGetFeatureIdFromColumnNameIfDigitsOnly("150_en.ID", out var featureId, out language, out id));
            Assert.Equal(150, featureId);
            Assert.False(ColumnNameUtil.TryGetFeatureIdFromColumnNameIfDigitsOnly("\uFF11\uFF12_en", out featureId, out language, out id));
            // Feature names may not start with a digit or contain non-ASCII letters.
            Assert.False(ColumnNameUtil.TryGetValidFeatureNameFromColumnName("2Color", out name, out language));

            Assert.True(CommonImportExportUtil.IsValidFeatureName("Color2"));
            Assert.False(CommonImportExportUtil.IsValidFeatureName("Färg"));
            // A parent id has a postfix only when something follows it, and designators match
            // regardless of case.
            Assert.True(CommonImportExportUtil.IsColumnNameReferringAFeature("_Value"));
            Assert.False(CommonImportExportUtil.IsColumnNameReferringAFeature("_parent"));
            Assert.True(CommonImportExportUtil.IsParentIdWithSomePostfix("_ParentId_en"));
            Assert.False(CommonImportExportUtil.IsParentIdWithSomePostfix("_ParentId"));
            Assert.True(CommonImportExportConstants.IsAnyImportDesignator("_PARENTPATH"));

            // #Price_en is a comment yet a valid feature name; key names compare and hash
            // case-insensitively, and null is empty.
            var key = new KeyColumnName("#Price_en");
            Assert.True(key.IsComment);
            Assert.True(key.IsValidFeatureName);
            Assert.Equal(new KeyColumnName("PRICE"), new KeyColumnName("price"));
            Assert.Equal(new KeyColumnName("PRICE").GetHashCode(), new KeyColumnName("price").GetHashCode());
            Assert.True(new KeyColumnName("_value").IsBaseFeatureDesignator);
            Assert.True(new KeyColumnName(null).IsEmpty);

            // The extended name rebuilds its column string; the commented-out one has no clause
            // identifier, an image base feature is addressed as String with its language, and an
            // id designator appends .Id.
            var ext = new FeatureNameLanguageExt("Color", "en", BaseFeatureKind.NonBaseFeature, IdDesignator.HasIdDesignator, CommentKind.CommentedOut);
            Assert.Equal("#Color_en.Id", ext.ToImportColumnString());
            Assert.Throws<Exception>(() => ext.ToClauseIdentifier(DataType.String));
            Assert.Equal("String(de)", new FeatureNameLanguageExt("_Value", "de", BaseFeatureKind.BaseFeature).ToClauseIdentifier(DataType.Image));
            Assert.Equal("Color.Id", new FeatureNameLanguageExt("Color", idDesignator: IdDesignator.HasIdDesignator).ToClauseIdentifier(DataType.String));
            // A null language adds no suffix. Validation rejects a comment mark, id designator,
            // space, hyphen or empty name, but accepts _ParentPath with an empty language.
            Assert.Equal("Color", new FeatureNameLanguage("Color", null).ToImportColumnString());
            Assert.Throws<ArgumentException>(() => new FeatureNameLanguage("#Color", "", ValidateKind.DoValidate));
            Assert.Throws<ArgumentException>(() => new FeatureNameLanguage("Color.Id", "", ValidateKind.DoValidate));
            Assert.Throws<ArgumentException>(() => new FeatureNameLanguage("Col or", "", ValidateKind.DoValidate));
            Assert.Contains("'Col-1' is not a valid feature name", Assert.Throws<ArgumentException>(() => new FeatureNameLanguage("Col-1", "en", ValidateKind.DoValidate)).Message);
            Assert.Throws<ArgumentException>(() => new FeatureNameLanguage("", "en", ValidateKind.DoValidate));
            new FeatureNameLanguage("_ParentPath", "", ValidateKind.DoValidate);

            // Names and languages ignore case and OnlyFeatureName ignores language; comparing
            // column-name properties, _Value marked as base feature equals plain _value, while a
            // comment mark still makes names differ.
            var names = new FeatureNameLanguageEqualityComparer();
            Assert.True(names.Equals(new FeatureNameLanguage("color", "EN"), new FeatureNameLanguage("Color", "en")));
            Assert.False(names.Equals(new FeatureNameLanguage("Color", "de"), new FeatureNameLanguage("Color", "en")));
            var onlyName = new FeatureNameLanguageEqualityComparer(FeatureNameLanguageCompareKind.OnlyFeatureName);
            Assert.True(onlyName.Equals(new FeatureNameLanguage("Color", "de"), new FeatureNameLanguage("Color", "en")));
            Assert.Equal(onlyName.GetHashCode(new FeatureNameLanguage("Color", "de")), onlyName.GetHashCode(new FeatureNameLanguage("COLOR", "en")));
            var extNames = new FeatureNameLanguageExtEqualityComparer(ExtCompareKind.OnlyPropertiesFromColumnName);
            Assert.True(extNames.Equals(new FeatureNameLanguageExt("_Value", baseFeatureKind: BaseFeatureKind.BaseFeature), new FeatureNameLanguageExt("_value")));
            Assert.False(extNames.Equals(new FeatureNameLanguageExt("Color"), new FeatureNameLanguageExt("Color", comment: CommentKind.CommentedOut)));

            // Formatting uses the given culture: the date runs under de-DE yet expects en-US
            // output, and finally restores the thread culture for later tests. Semicolons get a
            // backslash, null displays as (No value), newlines as backslash n.
            Assert.Equal("1,5", ValueUtil.ToImportString(1.5, CultureInfo.GetCultureInfo("de-DE")));
            var threadCulture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try { Assert.Equal("1/5/2020", ValueUtil.ToImportString(new DateTime(2020, 1, 5), CultureInfo.GetCultureInfo("en-US"))); }
            finally { CultureInfo.CurrentCulture = threadCulture; }
            Assert.Equal(@"a\;b", ValueUtil.ToImportString("a;b", CultureInfo.InvariantCulture));
            Assert.Equal("(No value);3", ValueUtil.ToDisplay(new List<object> { null, 3.0 }));
            Assert.Equal("a\\nb", ValueUtil.ToDebugDisplay("a\nb"));
        }

        [Fact]
        public void SmallValueTypes()
        {
            // Completed is 4 here, the first two counts added; the third count takes part in
            // equality.
            var counters = new JobStatusCounters(3, 1, 2, JobStatus.Failed);
            Assert.Equal(4, counters.Completed);
            Assert.True(counters.Equals(counters.CloneJobStatusCounters()));
            Assert.False(counters.Equals(new JobStatusCounters(3, 1, 0, JobStatus.Failed)));

            // NumberFormatParams also acts as a comparer: two nulls are equal, one null is not,
            // and swapping the separators changes the hash.
            var format = new NumberFormatParams(",", ".");
            Assert.True(format.Equals(format.CloneAsNumberFormatParams()));
            Assert.True(format.Equals(null, null));
            Assert.False(format.Equals(format, null));
            Assert.Equal(format.GetHashCode(format), format.GetHashCode(new NumberFormatParams(",", ".")));
            Assert.NotEqual(format.GetHashCode(format), format.GetHashCode(new NumberFormatParams(".", ",")));

            // The version string parses into a Version, a null minimum stays null, and a null
            // version string throws.
            var meta = new MetaData("5.7.1", null, Guid.Empty, "", "", 1, "", null);
            Assert.Equal(new Version(5, 7, 1), meta.DatabaseVersion);
            Assert.Null(meta.MinimumRequiredVersion);
            Assert.Throws<ArgumentNullException>(() => new MetaData(null, null, Guid.Empty, "", "", 1, "", null));

            // The supplier portal group holds four roles; new users get none.
            Assert.Equal(PortalRole.CanEditDataInGrid | PortalRole.CanImportData | PortalRole.CanExportData | PortalRole.CanCreateNewUsers,
                PortalRoleHelper.GetRolesInGroup(PortalRoleGroup.SupplierPortal));
            Assert.Equal(PortalRole.None, PortalRoleHelper.GetDefaultUserRoles());

            // Operators are shared instances found by caption, char or Operator value, and an
            // unknown caption gives null. Select adds each known char once and skips unknown ones;
            // the expected = before IN shows it does not follow input order.
            Assert.Same(ClauseOperator.NotLIKE, ClauseOperators.FindByCaption("not like"));
            Assert.Null(ClauseOperators.FindByCaption("nope"));
            Assert.Same(ClauseOperator.BETWEEN, (ClauseOperator)'B');
            Assert.Same(ClauseOperator.HAS, (ClauseOperator)Operator.Has);
            Assert.True(ClauseOperator.NotHAS.IsHasOrNotHas);
            var selected = new ClauseOperators();
            ClauseOperators.Select(new[] { 'I', 'e', 'e', '?' }, selected);
            Assert.Equal(new[] { "=", "IN" }, selected.Select(o => o.Caption));
        }
    }
}
