/*
 * Tests how a search member derived from a feature picks its filter types, scopes, operators,
 * display styles and values model, and how it builds selectable values from filter selectables.
 * Also covers caption lookup and default properties on features, plus the rules of feature value
 * validation. A bare FeatureBase subclass and three helpers supply fixtures and read out operator
 * captions and style ids, so assertions compare plain arrays. Changing one member property, such
 * as filter type, dimension or scope, changes the other options it reports, and the tests check
 * those links.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Renraro.Model;
using Xunit;

namespace Renraro.Model.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Lets tests create features that set only the fields they need.
        /// </summary>
        class Feature : FeatureBase { }

        /// <summary>
        /// Every fixture uses BaseFeatureID 1 and the name "F" plus the id, which the caption
        /// fallbacks below return.
        /// </summary>
        static Feature feature(int id, DataType dataType, bool selectValues = false) =>
            new Feature { ID = id, Name = "F" + id, DataType = dataType, SelectValues = selectValues, BaseFeatureID = 1 };

        /// <summary>
        /// Styles is enumerated as DataRowView rows, and each row's string ID column names one
        /// style.
        /// </summary>
        static string[] styles(SearchMember m) => m.Styles.Cast<DataRowView>().Select(r => (string)r["ID"]).ToArray();
        static string[] operators(SearchMember m) => m.Operators.Select(o => o.Caption).ToArray();

        [Fact]
        public void SearchFilterFields()
        {
            // A number feature without select values offers only free search and min/max.
            var number = new SearchMember(feature(150, DataType.Number));
            Assert.Equal(new[] { SearchType.Search, SearchType.MinMax }, number.FilterTypes);
            // The identifier joins the feature id and the default property, here 150 and Number.
            Assert.Equal("150.Number", number.GetIdentifier());
            number.FilterType = SearchType.MinMax;
            // Min/max filtering allows only BETWEEN, shown in the single style Field.
            Assert.Equal(new[] { "BETWEEN" }, operators(number));
            Assert.Equal(new[] { "Field" }, styles(number));

            // With select values a string feature offers Select and SelectMulti besides Search.
            var select = new SearchMember(feature(160, DataType.String, true)) { FilterType = SearchType.Select };
            Assert.Equal(new[] { SearchType.Search, SearchType.Select, SearchType.SelectMulti }, select.FilterTypes);
            // Select filtering searches by exact item id, so the identifier uses the ID property.
            Assert.Equal(SearchScope.Exact, select.Scope);
            Assert.Same(SearchProperty.ID, select.Property);
            Assert.Equal("160.ID", select.GetIdentifier());
            Assert.Equal(new[] { "Combo", "Radio", "Tree" }, styles(select));
            // Switching the dimension to Multi moves the filter type to SelectMulti and adds IN as
            // the default operator.
            select.Dimension = FilterDimension.Multi;
            Assert.Equal(SearchType.SelectMulti, select.FilterType);
            Assert.Equal(new[] { "=", "!=", "IN" }, operators(select));
            Assert.Same(ClauseOperator.In, select.Operator);
            // A multi select is three rows high and offers only check and tree styles.
            Assert.Equal(3, select.FilterHeight);
            Assert.Equal(new[] { "Check", "Tree" }, styles(select));
            // Hidden is accepted even though it is not among the listed filter types.
            select.FilterType = SearchType.Hidden;
            Assert.Equal(SearchType.Hidden, select.FilterType);
        }

        [Fact]
        public void SearchFieldOperatorsFollowTypeAndScope()
        {
            var text = new SearchMember(feature(150, DataType.Text));
            // Text supports LIKE and MATCH with their negations, and MATCH is the default.
            Assert.Equal(new[] { "LIKE", "NOT LIKE", "MATCH", "NOT MATCH" }, operators(text));
            Assert.Same(ClauseOperator.MATCH, text.Operator);
            var remoteText = feature(151, DataType.Text);
            remoteText.RemoteID = 5;
            // Setting RemoteID on a text feature leaves it with no operators at all.
            Assert.Empty(operators(new SearchMember(remoteText)));

            var date = new SearchMember(feature(152, DataType.Date, true)) { FilterType = SearchType.Select };
            // A date with select values can filter by exact values or by intervals.
            Assert.Equal(new[] { SearchScope.Exact, SearchScope.Intervals }, date.Scopes);
            date.Scope = SearchScope.Intervals;
            // With interval scope only BETWEEN remains.
            Assert.Equal(new[] { "BETWEEN" }, operators(date));

            // The second argument true makes a base type member, with no operators and a fixed
            // identifier, whatever the feature.
            var baseType = new SearchMember(feature(42, DataType.String), true);
            Assert.Empty(operators(baseType));
            Assert.Equal("BaseTypeID", baseType.GetIdentifier());
            // A boolean feature's identifier is just "Number", without the id prefix that number
            // features get.
            Assert.Equal("Number", new SearchMember(feature(20, DataType.Boolean)).GetIdentifier());
        }

        [Fact]
        public void SearchFieldValues()
        {
            var search = new SearchMember(feature(150, DataType.Number));
            // Without selectables, each value passed to SetValues comes back as one selected
            // value.
            search.SetValues(new List<object> { 5m });
            var value = Assert.Single(search.GetValues());
            Assert.True(value.Selected);
            Assert.Equal(5m, value.Value);

            var select = new SearchMember(feature(150, DataType.Number, true)) { FilterType = SearchType.Select };
            select.SetValues(new List<object> { 2 });
            select.Operator = ClauseOperator.GreaterThan;
            // The selectable with TypeID 99 does not belong to feature 150 and is dropped from the
            // values.
            select.FilterSelectables = new List<SearchSelectable>
            {
                new SearchSelectable { TypeID = 150, ItemID = 1, Number = 10m, Order = 1 },
                new SearchSelectable { TypeID = 150, ItemID = 2, Number = 20m, ItemParentID = 1, Order = 2 },
                new SearchSelectable { TypeID = 99, ItemID = 3, Number = 30m },
            };
            // Under GreaterThan each value is the selectable's Number with an operator prefix in
            // the caption, such as "> 10".
            var values = select.GetValues();
            Assert.Equal(new[] { "> 10", "> 20" }, values.Select(v => v.Caption));
            Assert.Equal(new object[] { 10m, 20m }, values.Select(v => v.Value));
            // The stored 2 matches neither 10 nor 20, so nothing is selected.
            Assert.Equal(new[] { false, false }, values.Select(v => v.Selected));

            select.Operator = ClauseOperator.Equal;
            // Under Equal the values become item ids 1 and 2, so the stored 2 selects the second
            // one.
            values = select.GetValues();
            Assert.Equal(new object[] { 1, 2 }, values.Select(v => v.Value));
            Assert.Equal(new[] { false, true }, values.Select(v => v.Selected));
            // A value's ParentID comes from the selectable's ItemParentID, here 1.
            Assert.Equal(1, values[1].ParentID);

            select.Operator = ClauseOperator.GreaterThan;
            select.FilterSelectables.Add(new SearchSelectable { TypeID = 150, ItemID = 4, Order = 3 });
            // A selectable with no Number yields an empty string value under GreaterThan.
            Assert.Equal(new object[] { 10m, 20m, "" }, select.GetValues().Select(v => v.Value));
        }

        [Fact]
        public void SearchFieldValuesModel()
        {
            var selectable = new SearchMember(feature(150, DataType.Number, true)) { FilterType = SearchType.Select };
            // A numeric select filter takes its values from selectables.
            Assert.Equal(FilterValuesModel.Selectable, selectable.ValuesModel);
            var explicitValues = new SearchMember(feature(151, DataType.Date)) { Mode = FilterMode.Select };
            // A date filter in Select mode lists distinct explicit values, and switching to
            // interval scope lists a min/max pair instead.
            Assert.Equal(FilterValuesModel.ExplicitDistinct, explicitValues.ValuesModel);
            explicitValues.Scope = SearchScope.Intervals;
            Assert.Equal(FilterValuesModel.ExplicitMinMax, explicitValues.ValuesModel);
            var text = new SearchMember(feature(152, DataType.String, true)) { FilterType = SearchType.Select };
            // A string select filter has no values model, and neither has a plain number search.
            Assert.Equal(FilterValuesModel.None, text.ValuesModel);
            Assert.Equal(FilterValuesModel.None, new SearchMember(feature(153, DataType.Number)).ValuesModel);
        }

        [Fact]
        public void Features()
        {
            var f = feature(150, DataType.Image);
            f.InfoLocals = new CFeatureInfoLocals
            {
                new CFeatureInfo(150, "en", "Photo", "Picture", "", "", null),
            };
            // A missing first language falls back to the second, matched case-insensitively ("EN"
            // finds "en").
            Assert.Equal("Photo", f.GetCaption("de", "EN"));
            // Without a fallback language a missing caption gives null.
            Assert.Null(f.GetCaption("de"));
            Assert.Equal("F150", f.GetCaptionWithNameFallback("de"));
            // The alternative caption is the second text of the localized info.
            Assert.Equal("Picture", f.GetCaptionAlternative("en"));
            Assert.Equal("Photo", f.GetAnyCaption());
            Assert.Equal("Photo", new SearchMember(f).Caption);
            // Image features default to the binary id property and allow binaries.
            Assert.Same(SearchProperty.BinaryID, f.DefaultProperty);
            Assert.True(f.AllowBinaries);
            // A feature with no localized infos falls back to its name.
            Assert.Equal("F151", feature(151, DataType.Number).GetCaptionOrFeatureName("en", "de"));

            Assert.Same(SearchProperty.Number, feature(1, DataType.Boolean).DefaultProperty);
            Assert.Same(SearchProperty.String, feature(1, DataType.Table).DefaultProperty);
            // Boolean maps to Number, Table to String and Link to Text.
            Assert.Same(SearchProperty.Text, feature(1, DataType.Link).DefaultProperty);

            var remote = feature(160, DataType.String);
            remote.RemoteID = 5;
            Assert.True(remote.IsRemote);
            // The two fixtures differ only in id: 160 counts as an identity child, while 1, which
            // equals the helper's base feature id, does not.
            Assert.True(feature(160, DataType.String, true).IsIdentityChildFeature);
            Assert.False(feature(1, DataType.String, true).IsIdentityChildFeature);
            var comparer = new FeatureBaseEqualityComparer();
            // The comparer compares ids only, so a different data type still counts as equal.
            Assert.True(comparer.Equals(feature(1, DataType.String), feature(1, DataType.Date)));
            Assert.False(comparer.Equals(feature(1, DataType.String), null));
        }

        [Fact]
        public void FeatureValueValidationRules()
        {
            // A warning rule with GreaterThan 1 and no second operator passes.
            new FeatureValidation(SimpleTypeValidationRuleType.Number, ActionOnError.Warn,
                new NumberFeatureValidation(ValidationOperator.GreaterThan, 1, ValidationOperator.None, 0), null).Validate();

            var ex = Assert.Throws<FeatureValidationValidationException>(() =>
                new FeatureValidation((SimpleTypeValidationRuleType)99, ActionOnError.Fail, null, null).Validate());
            // Unknown rule types and actions are reported with their numeric value in the message.
            Assert.Equal("The validation rule 99 is not supported.", ex.Message);
            ex = Assert.Throws<FeatureValidationValidationException>(() =>
                new FeatureValidation(SimpleTypeValidationRuleType.Number, (ActionOnError)7, null, null).Validate());
            Assert.Equal("The action on error 7 is not supported.", ex.Message);
            // A Number rule without a number validation fails.
            Assert.Throws<FeatureValidationValidationException>(() =>
                new FeatureValidation(SimpleTypeValidationRuleType.Number, ActionOnError.Fail, null, null).Validate());
            // Both operators None fails, so at least one comparison must be set.
            Assert.Throws<NumberFeatureValidationException>(() =>
                new FeatureValidation(SimpleTypeValidationRuleType.Number, ActionOnError.Fail,
                    new NumberFeatureValidation(ValidationOperator.None, 1, ValidationOperator.None, 0), null).Validate());
            var numberEx = Assert.Throws<NumberFeatureValidationException>(() =>
                new NumberFeatureValidation(ValidationOperator.LessThan, 1, (ValidationOperator)42, 0).Validate());
            // An unknown second operator is reported with its numeric value.
            Assert.Equal("The operator 42 is not supported.", numberEx.Message);
            // A RegEx rule with an empty pattern fails with its own exception type.
            Assert.Throws<RegExFeatureValidationException>(() =>
                new FeatureValidation(SimpleTypeValidationRuleType.RegExValue, ActionOnError.Fail, null, new RegExFeatureValidation("")).Validate());
        }
    }
}
