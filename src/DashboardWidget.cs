/*
 * Models a dashboard widget: its titles, the query settings that decide what it counts, audit
 * stamps, and a cached result. Settings works as a snapshot. Its getter builds a new settings
 * object from the individual properties, and its private setter spreads one back onto them, so
 * changes to a returned object never reach the widget. The Action and ViewType setters change
 * dependent fields: Action sets or clears the widget type and the cache, and a null ViewType wipes
 * the view selection. Constructors call initialize first, so Action is in place before the cached
 * JSON is parsed.
 */
using Renraro.Localization;
using System;
using System.Collections.Generic;

namespace Renraro.Model {
    public class DashboardWidget : IDashboardWidget {
        /// <summary>
        /// Backing field for Action; writing it directly skips the Action setter's changes to
        /// WidgetType and ResultCache.
        /// </summary>
        DashboardWidgetActions action;
        GridViewType? viewType;

        public int? Id { get; protected set; }

        public DashboardType Type { get; set; }
        public virtual string Title { get; set; }
        public virtual string SubTitle { get; set; }

        public DashboardWidgetTypes? WidgetType { get; set; }

        public IDashboardWidgetSettings Settings {
            // Each read builds a new object from the current property values.
            get => new DashboardWidgetSettings(Action, BaseFeatureId, FeatureId, FilterItemId, ViewType, SystemView, GroupView, PersonalizedViewId);
            private set {
                // Assigns the field rather than Action, so the WidgetType that initialize set just
                // before is not forced to Count or cleared by the Action setter.
                action = value.Action;
                BaseFeatureId = value.BaseFeatureID;
                FeatureId = value.FeatureID;
                FilterItemId = value.FilterItemID;
                // ViewType must be set before the three view fields, because a null ViewType
                // clears them; in the other order the incoming values would be lost.
                ViewType = value.ViewType;
                SystemView = value.SystemView;
                GroupView = value.GroupGuidView;
                PersonalizedViewId = value.PersonalizedViewID;
            }
        }

        public DateTime CreatedDate { get; private set; }
        public DateTime ModifiedDate { get; private set; }

        public DateTime ResultCacheTimestamp { get; set; }
        public DashboardWidgetData ResultCache { get; set; }

        public DashboardWidgetRefreshMode RefreshMode { get; set; }
        public DashboardWidgetActions Action {
            get => action;
            set {
                action = value;
                // TotalCount forces WidgetType to Count, and None clears both WidgetType and the
                // cached result; any other action leaves them as they are.
                switch (action) {
                    case DashboardWidgetActions.TotalCount:
                        WidgetType = DashboardWidgetTypes.Count;
                        break;
                    case DashboardWidgetActions.None:
                        WidgetType = null;
                        ResultCache = null;
                        break;
                }
            }
        }
        public int? BaseFeatureId { get; set; }
        public int? FeatureId { get; set; }
        public int? FilterItemId { get; set; }
        public GridViewType? ViewType {
            get => viewType;
            set {
                viewType = value;
                // Clearing the view type resets SystemView to an empty string, not null, and
                // GroupView and PersonalizedViewId to null; setting a value leaves those fields
                // untouched.
                if (!value.HasValue) {
                    SystemView = string.Empty;
                    GroupView = null;
                    PersonalizedViewId = null;
                }
            }
        }
        public string SystemView { get; set; }
        public Guid? GroupView { get; set; }
        public int? PersonalizedViewId { get; set; }

        public string UsedOnDashboards { get; private set; }
        public string CreatedBy { get; set; } = "";
        public string ModifiedBy { get; set; } = "";

        /// <summary>
        /// Only Type is set; the dates keep default(DateTime), and CreatedBy and ModifiedBy stay
        /// empty strings.
        /// </summary>
        public DashboardWidget(DashboardType type) {
            this.Type = type;
        }

        public DashboardWidget(int id, DashboardType type, string title, string subTitle, DashboardWidgetTypes widgetType, IDashboardWidgetSettings settings, string createdBy, DateTime createdDate, string modifiedBy, DateTime modifiedDate, DateTime? resultCacheTimestamp, string resultCache, DashboardWidgetRefreshMode refreshMode, string usedOnDashboards) {
            // initialize runs first because the cache parse below reads Action, which the Settings
            // assignment inside initialize sets.
            initialize(type, widgetType, settings, createdBy, modifiedBy, refreshMode, usedOnDashboards);
            this.Id = id;
            this.Title = title;
            this.SubTitle = subTitle;
            this.CreatedDate = createdDate;
            this.ModifiedDate = modifiedDate;
            // With no stored timestamp the current UTC time is used, but marked as
            // DateTimeKind.Unspecified.
            this.ResultCacheTimestamp = resultCacheTimestamp ?? DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Unspecified);
            // Null or empty text gives no cache; otherwise DashboardWidgetData parses the JSON
            // according to this widget's Action.
            this.ResultCache = !String.IsNullOrEmpty(resultCache) ? new DashboardWidgetData(this, resultCache) : null;
        }

        /// <summary>
        /// Takes an already built cache object and a nullable id, and leaves Title and SubTitle
        /// unset.
        /// </summary>
        public DashboardWidget(int? id, DashboardType type, DashboardWidgetTypes? widgetType, IDashboardWidgetSettings settings, string createdBy, DateTime createdDate, string modifiedBy, DateTime modifiedDate, DateTime? resultCacheTimestamp, DashboardWidgetData resultCache, DashboardWidgetRefreshMode refreshMode, string usedOnDashboards) {
            initialize(type, widgetType, settings, createdBy, modifiedBy, refreshMode, usedOnDashboards);
            Id = id;
            this.CreatedDate = createdDate;
            this.ModifiedDate = modifiedDate;
            this.ResultCacheTimestamp = resultCacheTimestamp ?? DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Unspecified);
            this.ResultCache = resultCache;
        }

        private void initialize(DashboardType type, DashboardWidgetTypes? widgetType, IDashboardWidgetSettings settings, string createdBy, string modifiedBy, DashboardWidgetRefreshMode refreshMode, string usedOnDashboards) {
            this.Type = type;
            this.WidgetType = widgetType;
            this.Settings = settings;
            this.CreatedBy = createdBy;
            this.ModifiedBy = modifiedBy;
            this.RefreshMode = refreshMode;
            this.UsedOnDashboards = usedOnDashboards;
        }

        /// <summary>
        /// Leaves ResultCacheTimestamp unchanged.
        /// </summary>
        public void ClearCache() {
            this.ResultCache = null;
        }

        /// <summary>
        /// Returns the raw selection as text for the current ViewType: the SystemView string, the
        /// group Guid, or the personalized view id. For example, PersonalizedViewID with an id of
        /// 42 gives "42". A null or any other ViewType gives null.
        /// </summary>
        public string GetViewDisplayName() {
            string viewOrGroupName = null;
            if (ViewType.HasValue) {
                switch (ViewType.GetValueOrDefault()) {
                    case GridViewType.SystemView:
                        viewOrGroupName = SystemView;
                        break;
                    case GridViewType.Group:
                        viewOrGroupName = GroupView?.ToString();
                        break;
                    case GridViewType.PersonalizedViewID:
                        viewOrGroupName = PersonalizedViewId?.ToString();
                        break;
                }
            }
            return viewOrGroupName;
        }


    }
}
