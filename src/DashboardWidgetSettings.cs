/*
 * Holds the fixed choices of a dashboard widget and writes them as XML: its action, which feature
 * and filter item it uses, and which grid view it opens. All values are set once in the
 * constructor and only read afterwards. GetAsXml builds a new document from them on each call,
 * through the element helper, which drops any value that is null or an empty string.
 */
using System;
using System.Xml.Linq;

namespace Renraro.Model {
    public class DashboardWidgetSettings : IDashboardWidgetSettings {
        public DashboardWidgetActions Action { get; }
        public int? BaseFeatureID { get; }
        public int? FeatureID { get; }
        public int? FilterItemID { get; }
        public GridViewType? ViewType { get; }
        public string SystemView { get; }
        public Guid? GroupGuidView { get; }
        public int? PersonalizedViewID { get; }

        public DashboardWidgetSettings(DashboardWidgetActions action, int? baseFeatureId, int? featureId, int? filterItemId, GridViewType? viewType, string systemView, Guid? groupView, int? personalizedViewId) {
            Action = action;
            BaseFeatureID = baseFeatureId;
            FeatureID = featureId;
            FilterItemID = filterItemId;
            ViewType = viewType;
            SystemView = systemView;
            GroupGuidView = groupView;
            PersonalizedViewID = personalizedViewId;
        }

        /// <summary>
        /// A Settings element with one element per value; the view values sit in a View element.
        /// Values that are null or empty are left out.
        /// </summary>
        public XDocument GetAsXml() {
            // The View element is always written, so when all four view values are absent it comes
            // out as an empty View element.
            return new XDocument(
                new XElement(nameof(DashboardWidgetSetting.Settings),
                    element(DashboardWidgetSetting.Action, Action),
                    element(DashboardWidgetSetting.BaseFeatureID, BaseFeatureID),
                    element(DashboardWidgetSetting.FeatureID, FeatureID),
                    element(DashboardWidgetSetting.FilterItemID, FilterItemID),
                    new XElement(nameof(DashboardWidgetSetting.View),
                        element(DashboardWidgetSetting.ViewType, ViewType),
                        element(DashboardWidgetSetting.SystemView, SystemView),
                        element(DashboardWidgetSetting.GroupGuidView, GroupGuidView),
                        element(DashboardWidgetSetting.PersonalizedViewID, PersonalizedViewID))));
        }

        /// <summary>
        /// The element name is the enum value's ToString text. An absent value gives null, and
        /// XElement skips null content, so no element is written for it. For example, a null
        /// FeatureID gives no FeatureID element, while 0 still gives a FeatureID element holding 0.
        /// </summary>
        private static XElement element(DashboardWidgetSetting name, object value) {
            return value == null || value as string == "" ? null : new XElement(name.ToString(), value);
        }
    }
}
