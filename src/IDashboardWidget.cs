/*
 * Contracts for dashboard widgets. IDashboardWidget describes where a widget's data comes from: a
 * base feature, a feature, a filter item, and a view picked by ViewType among system view, group
 * Guid or personalized view id. It also holds the chart type, the action, audit fields and a
 * cached result with its timestamp. IDashboardWidgetSettings exposes the same source values
 * read-only and can return them as an XDocument. IDashboardWidgetAdmin adds localized texts,
 * cloning, and Validate, which receives a product feature id and the filter item and view ids to
 * check against.
 */
using System;
using System.Xml.Linq;

namespace Renraro.Model
{
    public interface IDashboardWidget
    {
        DashboardType Type { get; }
        DashboardWidgetActions Action { get; set; }
        int? BaseFeatureId { get; set; }
        DateTime CreatedDate { get; }
        int? FeatureId { get; set; }
        int? FilterItemId { get; set; }
        Guid? GroupView { get; set; }
        int? Id { get; }

        DateTime ModifiedDate { get; }
        int? PersonalizedViewId { get; set; }
        DashboardWidgetRefreshMode RefreshMode { get; set; }
        DashboardWidgetData ResultCache { get; set; }
        DateTime ResultCacheTimestamp { get; set; }
        IDashboardWidgetSettings Settings { get; }
        string CreatedBy { get; set; }
        string ModifiedBy { get; set; }

        string SubTitle { get; set; }
        string SystemView { get; set; }
        string Title { get; set; }
        /// <summary>
        /// Both are nullable, so a widget can exist with no view type or no chart type set.
        /// </summary>
        GridViewType? ViewType { get; set; }
        DashboardWidgetTypes? WidgetType { get; set; }
        string UsedOnDashboards { get; }

        void ClearCache();
        string GetViewDisplayName();
    }
}


namespace Renraro.Model
{
    public interface IDashboardWidgetSettings
    {
        DashboardWidgetActions Action { get; }
        int? BaseFeatureID { get; }
        int? FeatureID { get; }
        int? FilterItemID { get; }
        Guid? GroupGuidView { get; }
        int? PersonalizedViewID { get; }
        string SystemView { get; }
        GridViewType? ViewType { get; }

        XDocument GetAsXml();
    }

    public interface IDashboardWidgetAdmin : IDashboardWidget
    {
        IDashboardWidget_txtList Widget_TxtList { get; set; }
        DashboardWidgetAdmin Clone();
        void Validate(int? productFeatureId, System.Collections.Generic.IEnumerable<int> validFilterItemIds, System.Collections.Generic.IEnumerable<int> validViewIds);
    }
}
