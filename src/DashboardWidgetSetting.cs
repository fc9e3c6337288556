/*
 * Keys for the values a dashboard widget's settings hold; most names match properties of
 * IDashboardWidgetSettings.
 */
namespace Renraro.Model
{
    public enum DashboardWidgetSetting
    {
        Settings,
        Action,
        BaseFeatureID,
        FeatureID,
        FilterItemID,
        View,
        ViewType,
        SystemView,
        GroupGuidView,
        PersonalizedViewID
    }
}
