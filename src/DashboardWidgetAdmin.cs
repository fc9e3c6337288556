/*
 * Extends the widget with a text list per language. Title and SubTitle read and write the entry
 * for the language given at construction, matched case-insensitively with the invariant culture.
 * The class adds cloning and a Validate step, which throws a DashboardsValidationException with a
 * localized message at the first rule that fails.
 */
using Renraro.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renraro.Model {
    public class DashboardWidgetAdmin : DashboardWidget, IDashboardWidgetAdmin, IDashboardWidget {
        string _userLanguage;
        public override string Title {
            // Takes the first entry for the user language; no entry or a null Title gives an empty
            // string.
            get => Widget_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.Title ?? "";
            set {
                if (Widget_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).Any()) {
                    // ToList forces the Select lambda to run, and every matching entry gets the
                    // new title, not only the first.
                    Widget_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).Select(x => { x.Title = value; return x; }).ToList();
                    return;
                }
                // With no entry for the language, a new one is added that carries this widget's
                // Id, the title and an empty subtitle.
                Widget_TxtList.Add(new DashboardWidget_txt(this.Id, _userLanguage, value, ""));
            }
        }

        public override string SubTitle {
            get => Widget_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.SubTitle ?? "";
            set {
                if (Widget_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).Any()) {
                    // As with Title, ToList runs the assignment on every entry for the language.
                    Widget_TxtList.Where(x => x.Language.Equals(_userLanguage, StringComparison.InvariantCultureIgnoreCase)).Select(x => { x.SubTitle = value; return x; }).ToList();
                    return;
                }
                // The new entry gets an empty title alongside the subtitle.
                Widget_TxtList.Add(new DashboardWidget_txt(this.Id, _userLanguage, "", value));
            }
        }

        public IDashboardWidget_txtList Widget_TxtList { get; set; }

        /// <summary>
        /// A new widget gets a text list for the user language and defaults to a Scheduled refresh.
        /// </summary>
        public DashboardWidgetAdmin(DashboardType type, string userLanguage) : base(type) {
            _userLanguage = userLanguage;
            Widget_TxtList = new DashboardWidget_txtList(_userLanguage);
            this.RefreshMode = DashboardWidgetRefreshMode.Scheduled;
        }

        public DashboardWidgetAdmin(int? id, DashboardType type, IDashboardWidget_txtList widget_txtList, DashboardWidgetTypes? widgettype, IDashboardWidgetSettings settings, string createdBy, DateTime createdDate, string modifiedBy, DateTime modifiedDate, DateTime? resultCacheTimestamp, DashboardWidgetData resultCache, DashboardWidgetRefreshMode refreshMode, string usedOnDashboards, string userLanguage) : base(id, type, widgettype, settings, createdBy, createdDate, modifiedBy, modifiedDate, resultCacheTimestamp, resultCache, refreshMode, usedOnDashboards) {
            _userLanguage = userLanguage;
            // The given text list is used as passed, not copied, so the caller and this widget
            // share it.
            Widget_TxtList = widget_txtList;
        }

        /// <summary>
        /// The clone gets its own copy of the text list and of the cached result, so title edits
        /// on either leave the other alone.
        /// </summary>
        public DashboardWidgetAdmin Clone() => new DashboardWidgetAdmin(Id, Type, Widget_TxtList?.Clone(), WidgetType, Settings, CreatedBy, CreatedDate, ModifiedBy, ModifiedDate, ResultCacheTimestamp, ResultCache?.Clone(), RefreshMode, UsedOnDashboards, _userLanguage);

        /// <summary>
        /// Checks run in the order written and stop at the first failure. The two id lists are only
        /// enumerated for Supplier widgets with a positive filter or view id.
        /// </summary>
        public void Validate(int? productFeatureId, IEnumerable<int> validFilterItemIds, IEnumerable<int> validViewIds) {
            if (String.IsNullOrEmpty(Title))
                throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoTitle));
            // Action is checked before WidgetType; setting Action to TotalCount already fills
            // WidgetType.
            if (Action == DashboardWidgetActions.None)
                throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoType));
            if (!WidgetType.HasValue)
                throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoType1));
            if (!BaseFeatureId.HasValue)
                throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoFeature));
            // Every action except TotalCount needs a FeatureId above 99; for example, 99 fails and
            // 100 passes.
            if ((Action != DashboardWidgetActions.TotalCount) && (!FeatureId.HasValue || FeatureId.Value <= 99))
                throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoField));
            // HasFlag tests only the Supplier bit, so types that combine it with other flags are
            // checked too.
            if (Type.HasFlag(DashboardType.Supplier)) {
                // A null productFeatureId skips this check; a given one must equal BaseFeatureId.
                if (productFeatureId.HasValue && productFeatureId != BaseFeatureId)
                    throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_BadFeatureForSupplier));
                // A FilterItemId of zero or less, or null, is accepted without a lookup; a
                // positive one must appear in validFilterItemIds.
                if (FilterItemId.HasValue && FilterItemId.Value > 0 && !validFilterItemIds.Any(x => x == FilterItemId.Value))
                    throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoPreConfiguredFilter));
                // The same rule applies to PersonalizedViewId, checked against validViewIds.
                if (PersonalizedViewId.HasValue && PersonalizedViewId.Value > 0 && !validViewIds.Any(x => x == PersonalizedViewId.Value))
                    throw new DashboardsValidationException(LOC.TEXT(LOC.ID.DashboardWidget_NoDefaultView));
            }
        }
    }
}
