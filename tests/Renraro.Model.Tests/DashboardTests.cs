/*
 * Checks the dashboard model: admin dashboards and their copies, sections that arrange widget
 * structures into rows, widget settings and their XML, admin widget validation, and widget result
 * data read from JSON. Two static helpers build settings and widgets with fixed values. The
 * modification dates passed to the widget helper drive every last-modified expectation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Renraro.Model;
using Xunit;

namespace Renraro.Model.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// The view type is PersonalizedViewID only when a view id is given, otherwise null, so a
        /// test can check that the view id survives the full widget constructor.
        /// </summary>
        static DashboardWidgetSettings settings(DashboardWidgetActions action, int? featureId = 150, int? filterItemId = null, int? viewId = null) =>
            new DashboardWidgetSettings(action, 1, featureId, filterItemId, viewId.HasValue ? GridViewType.PersonalizedViewID : (GridViewType?)null, null, null, viewId);

        /// <summary>
        /// Created and modified share one date, so that date alone drives the last-modified checks.
        /// </summary>
        static DashboardWidget widget(int id, DateTime modified) =>
            new DashboardWidget(id, DashboardType.Renraro, DashboardWidgetTypes.BarChart, settings(DashboardWidgetActions.GroupBy), "me", modified, "me", modified, null, null, DashboardWidgetRefreshMode.Scheduled, "");

        [Fact]
        public void AdminDashboards()
        {
            // A new admin dashboard has one default section and an empty Name; once texts exist,
            // Name takes the one matching the constructor's language, not the German one.
            var renraro = new DashboardAdminRenraro("en");
            Assert.Equal("Default section", Assert.Single(renraro.SectionList).Name);
            Assert.Equal("", renraro.Name);
            renraro.Dashboard_TxtList.Add(new Dashboard_txt(null, null, "en", "Sales"));
            renraro.Dashboard_TxtList.Add(new Dashboard_txt(null, null, "de", "Verkauf"));
            Assert.Equal("Sales", renraro.Name);
            Assert.Equal(2, renraro.Dashboard_TxtList.Count());

            var supplier = new DashboardAdminSupplier(DashboardOrganizationAccessType.OnlyOnList, "de");
            Assert.Equal(DashboardType.Supplier, supplier.Type);
            Assert.Equal("Default section", Assert.Single(supplier.SectionList).Name);

            var structures = new DashboardWidgetStructuresAdmin();
            structures.Add(new DashboardWidgetStructureAdmin(7, 3, 0, widget(5, DateTime.Today)));
            var section = new DashboardSectionAdmin(3, 9, 0, new DashboardSection_txtList(new[] { new DashboardSection_txt(1, 3, "EN", "Top") }), structures, "en");
            var users = new DashboardUserAccessList(new[] { new DashboardUserAccess(4, 9, new User { Id = "jdoe" }) });
            var loaded = new DashboardAdminSupplier(9, DashboardOrganizationAccessType.OnlyOnList, 2, "me", DateTime.Today,
                new Dashboard_txtList(new[] { new Dashboard_txt(1, 9, "EN", "Stock") }), new DashboardSectionsAdmin(new[] { section }),
                users, new DashboardUserGroupAccessList(), new DashboardOrganizationAccessList(), "en");
            Assert.Equal("Stock", loaded.Name);
            Assert.Equal("Top", section.Name);
            // The last-modified date comes from the section's widgets; widget 5, modified today,
            // is the only one.
            Assert.Equal(DateTime.Today, ((Dashboard)loaded).WidgetLastModifiedDate);

            // Copy drops every key: dashboard id and order, the dashboard id in texts and user
            // access, and section and structure ids. It builds new section and user access objects
            // but keeps the widget id and the user.
            var copy = loaded.Copy();
            Assert.Null(copy.Id);
            Assert.Null(copy.Order);
            Assert.Equal("Stock", copy.Name);
            Assert.Null(copy.Dashboard_TxtList.Single().DashboardId);
            var copiedSection = Assert.Single(((DashboardAdmin)copy).SectionList);
            Assert.NotSame(section, copiedSection);
            Assert.Null(copiedSection.Id);
            Assert.Null(copiedSection.Section_TxtList.Single().SectionId);
            var copiedStructure = Assert.Single(copiedSection.WidgetStructureList);
            Assert.Null(copiedStructure.Id);
            Assert.Equal(5, copiedStructure.WidgetId);
            var copiedUser = Assert.Single(copy.UserAccessList);
            Assert.NotSame(users.Single(), copiedUser);
            Assert.Null(copiedUser.DashboardId);
            Assert.Equal("jdoe", copiedUser.User.Id);
        }

        [Fact]
        public void DashboardSectionsAndRows()
        {
            var structures = new DashboardWidgetStructures();
            structures.Add(new DashboardWidgetStructureAdmin(1, 3, 0, widget(1, new DateTime(2026, 1, 1))));
            structures.Add(new DashboardWidgetStructureAdmin(2, 3, 1, null));
            structures.Add(new DashboardWidgetStructureAdmin(3, 3, 2, null));
            structures.Add(new DashboardWidgetStructureAdmin(4, 3, 3, widget(2, new DateTime(2026, 3, 1))));
            structures.Add(new DashboardWidgetStructureAdmin(5, 4, 0, widget(3, new DateTime(2026, 5, 1))));

            var section = new DashboardSection(3, "Top", 9, 0, structures);
            // Only section 3's four structures belong here, two of them without a widget; the
            // expected rows hold 1, 0 and 1 structures, with widget 2 in the last.
            Assert.Equal(new[] { 1, 0, 1 }, section.SectionRows.Select(r => r.WidgetStruckures.Count()));
            Assert.Equal(2, section.SectionRows.Last().WidgetStruckures.Single().WidgetId);
            // A section's date is the latest among its own widgets, so section 4's later widget is
            // ignored; a section with no structures gives null.
            Assert.Equal(new DateTime(2026, 3, 1), section.WidgetLastModifiedDate);
            Assert.Null(new DashboardSection(8, "Empty", 9, 1, structures).WidgetLastModifiedDate);

            var sections = new DashboardSections();
            sections.Add(section);
            sections.Add(new DashboardSection(4, "Other", 10, 0, structures));
            // The collection takes the latest date over all sections, here the section 4 widget;
            // ForDashboardId keeps only dashboard 9's section, and an empty collection gives null.
            Assert.Equal(new DateTime(2026, 5, 1), sections.WidgetLastModifiedDate);
            Assert.Same(section, sections.ForDashboardId(9).Single());
            Assert.Null(new DashboardSections().WidgetLastModifiedDate);

            // Renaming rewrites the single text entry instead of adding one.
            var admin = new DashboardSectionAdmin("Main", "en");
            admin.Name = "Renamed";
            Assert.Equal("Renamed", admin.Name);
            Assert.Single(admin.Section_TxtList);
        }

        [Fact]
        public void DashboardWidgets()
        {
            // TotalCount derives the Count type; switching to None clears the type and any cached
            // result, so the cache is filled first to show that it is dropped.
            var w = new DashboardWidget(DashboardType.Renraro) { Action = DashboardWidgetActions.TotalCount };
            Assert.Equal(DashboardWidgetTypes.Count, w.WidgetType);
            w.ResultCache = new DashboardWidgetData(w);
            w.Action = DashboardWidgetActions.None;
            Assert.Null(w.WidgetType);
            Assert.Null(w.ResultCache);

            w.Action = DashboardWidgetActions.GroupBy;
            w.BaseFeatureId = 1;
            w.FeatureId = 150;
            w.ViewType = GridViewType.PersonalizedViewID;
            w.PersonalizedViewId = 12;
            Assert.Equal("12", w.GetViewDisplayName());
            // The XML holds action, feature and nested view id, and omits FilterItemID when no
            // filter is set; clearing the view type then clears the view id too.
            var xml = w.Settings.GetAsXml().Root;
            Assert.Equal("GroupBy", xml.Element("Action").Value);
            Assert.Equal("150", xml.Element("FeatureID").Value);
            Assert.Equal("12", xml.Element("View").Element("PersonalizedViewID").Value);
            Assert.Null(xml.Element("FilterItemID"));
            w.ViewType = null;
            Assert.Null(w.PersonalizedViewId);
            Assert.Equal(12, new DashboardWidget(1, DashboardType.Renraro, DashboardWidgetTypes.Count, settings(DashboardWidgetActions.TotalCount, viewId: 12),
                "", DateTime.Today, "", DateTime.Today, null, null, DashboardWidgetRefreshMode.Scheduled, "").PersonalizedViewId);
        }

        [Fact]
        public void DashboardWidgetAdminTitlesAndValidation()
        {
            // Validate stops at the first failure in a fixed order: title, action, type, feature,
            // field, product feature, filter, view. Each step below fixes one fault to reach the
            // next message; base feature 1, filter 5 and view 12 are the allowed values.
            var w = new DashboardWidgetAdmin(DashboardType.Supplier, "en");
            Assert.Equal("The widget has no title.", Assert.Throws<DashboardsValidationException>(() => w.Validate(null, new int[0], new int[0])).Message);
            // Title and SubTitle end up in one text entry.
            w.Title = "Stock";
            w.SubTitle = "by group";
            Assert.Equal("Stock", w.Title);
            Assert.Equal("by group", Assert.Single(w.Widget_TxtList).SubTitle);

            Func<string> validate = () => Assert.Throws<DashboardsValidationException>(() => w.Validate(1, new[] { 5 }, new[] { 12 })).Message;
            Assert.Equal("The widget has no action.", validate());
            w.Action = DashboardWidgetActions.GroupBy;
            Assert.Equal("The widget has no type.", validate());
            w.WidgetType = DashboardWidgetTypes.PieChart;
            Assert.Equal("The widget has no feature.", validate());
            w.BaseFeatureId = 2;
            w.FeatureId = 99;
            Assert.Equal("The widget has no field.", validate());
            w.FeatureId = 150;
            Assert.Equal("The widget's feature is not the product feature of the supplier portal.", validate());
            w.BaseFeatureId = 1;
            w.FilterItemId = 6;
            Assert.Equal("The widget's filter is not one of the preconfigured filters.", validate());
            w.FilterItemId = 5;
            w.PersonalizedViewId = 13;
            Assert.Equal("The widget's view is not one of the allowed views.", validate());
            // A view id of 0 passes, so no check throws.
            w.PersonalizedViewId = 0;
            w.Validate(1, new[] { 5 }, new[] { 12 });

            // Clone copies the texts, so retitling the clone leaves the original intact, and it
            // keeps action and filter.
            var clone = w.Clone();
            Assert.Equal("Stock", clone.Title);
            clone.Title = "Returns";
            Assert.Equal("Stock", w.Title);
            Assert.Equal(DashboardWidgetActions.GroupBy, clone.Action);
            Assert.Equal(5, clone.FilterItemId);
        }

        [Fact]
        public void DashboardWidgetDataFromJson()
        {
            // Group-by entries give id, category and value; the expected order puts B, value 2,
            // before A, value 5, with ids following their entries.
            var w = new DashboardWidget(DashboardType.Renraro) { Action = DashboardWidgetActions.GroupBy };
            var data = new DashboardWidgetData(w, "[{\"id\":1,\"category\":\"A\",\"data\":5},{\"id\":2,\"category\":\"B\",\"data\":2}]");
            Assert.Equal(new[] { "B", "A" }, data.dataSetList.Select(d => d.Name));
            Assert.Equal(new int?[] { 2, 1 }, data.dataSetList.Select(d => d.Id));

            // Has-value entries are named by label, keep input order and carry no id.
            w.Action = DashboardWidgetActions.HasValue;
            data = new DashboardWidgetData(w, "[{\"label\":\"With\",\"data\":5},{\"label\":\"Without\",\"data\":1}]");
            Assert.Equal(new[] { "With", "Without" }, data.dataSetList.Select(d => d.Name));
            Assert.Equal(new int?[] { null, null }, data.dataSetList.Select(d => d.Id));

            // The clone has its own entries, so changing one leaves the source at 5; malformed
            // JSON gives an empty list, not an exception.
            var clone = data.Clone();
            clone.dataSetList[0].Data = 9;
            Assert.Equal(5, data.dataSetList[0].Data);
            Assert.Empty(new DashboardWidgetData(w, "{not json").dataSetList);
        }
    }
}
