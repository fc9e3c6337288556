/*
 * Holds the job viewer options, loads each one from XML with a fallback taken from
 * JobSettingsDefaults, and writes them back with ToXml. IsEmpty compares all six fields against
 * those same defaults. The two enum options are stored as member names and parsed back on load,
 * and a value that does not parse falls back to the default.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class JobClientSettings
    {
        public bool EnableAutoRefreshWhenOpeningJobViewer;
        public int TimeBetweenJobsAreRefreshedFromDatabase;
        public Model.ShowWhichAlerts ShowWhichAlerts;
        public Model.DialogViewMode DialogViewMode;

        public bool ShowLogWhenOpeningJobViewer;
        public bool AutomaticallyDownload;

        /// <summary>
        /// True only when all six fields equal their JobSettingsDefaults values.
        /// </summary>
        public bool IsEmpty()
        {
            return this.TimeBetweenJobsAreRefreshedFromDatabase == JobSettingsDefaults.DefaultTimeBetweenJobsAreRefreshedFromDatabase &&
                   this.EnableAutoRefreshWhenOpeningJobViewer == JobSettingsDefaults.DefaultEnableAutoRefreshWhenOpeningJobViewer &&
                   this.DialogViewMode == JobSettingsDefaults.DefaultDialogViewMode &&
                   this.ShowWhichAlerts == JobSettingsDefaults.DefaultShowWhichAlerts &&
                   this.ShowLogWhenOpeningJobViewer == JobSettingsDefaults.DefaultShowLogWhenOpeningJobViewer &&
                   this.AutomaticallyDownload == JobSettingsDefaults.DefaultAutomaticallyDownload;
        }

        /// <summary>
        /// Enum values are written as their member names, which the constructor's Enum.TryParse
        /// reads back. Booleans are written explicitly as lowercase "true" or "false".
        /// </summary>
        public IEnumerable<XElement> ToXml()
        {
            return new List<XElement>
            {
                new XElement("DialogViewMode", this.DialogViewMode),
                new XElement("ShowWhichAlerts", this.ShowWhichAlerts),
                new XElement("AutomaticallyDownload", this.AutomaticallyDownload ? "true" : "false"),
                new XElement("EnableAutoRefreshWhenOpeningJobViewer", this.EnableAutoRefreshWhenOpeningJobViewer ? "true" : "false"),
                new XElement("ShowLogWhenOpeningJobViewer", this.ShowLogWhenOpeningJobViewer ? "true" : "false"),
                new XElement("TimeBetweenJobsAreRefreshedFromDatabase", this.TimeBetweenJobsAreRefreshedFromDatabase)
            };
        }

        /// <summary>
        /// Each enum is first read as a string, using the default's name as the fallback, and then
        /// parsed. Enum.TryParse here is case-sensitive, so "condensed" fails and the field is
        /// reset to Condensed. A numeric string such as "7" parses even when no member has that
        /// value.
        /// </summary>
        public JobClientSettings(XElement jobSettingsElement)
        {
            string showWhichAlerts = SettingHelper.GetStringFromSetting(jobSettingsElement, "ShowWhichAlerts", JobSettingsDefaults.DefaultShowWhichAlerts.ToString());
            // On failure TryParse writes default(T) into the out field, which is why the explicit
            // reset on the next lines is needed.
            if (!System.Enum.TryParse(showWhichAlerts, out this.ShowWhichAlerts))
            {
                this.ShowWhichAlerts = JobSettingsDefaults.DefaultShowWhichAlerts;
            }

            string dialogViewMode = SettingHelper.GetStringFromSetting(jobSettingsElement, "DialogViewMode", JobSettingsDefaults.DefaultDialogViewMode.ToString());
            if (!System.Enum.TryParse<DialogViewMode>(dialogViewMode, out this.DialogViewMode))
            {
                this.DialogViewMode = JobSettingsDefaults.DefaultDialogViewMode;
            }

            AutomaticallyDownload = SettingHelper.GetBooleanFromSetting(jobSettingsElement, "AutomaticallyDownload", JobSettingsDefaults.DefaultAutomaticallyDownload);
            TimeBetweenJobsAreRefreshedFromDatabase = SettingHelper.GetIntFromSetting(jobSettingsElement, "TimeBetweenJobsAreRefreshedFromDatabase", JobSettingsDefaults.DefaultTimeBetweenJobsAreRefreshedFromDatabase);
            EnableAutoRefreshWhenOpeningJobViewer = SettingHelper.GetBooleanFromSetting(jobSettingsElement, "EnableAutoRefreshWhenOpeningJobViewer", JobSettingsDefaults.DefaultEnableAutoRefreshWhenOpeningJobViewer);

            ShowLogWhenOpeningJobViewer = SettingHelper.GetBooleanFromSetting(jobSettingsElement, "ShowLogWhenOpeningJobViewer", JobSettingsDefaults.DefaultShowLogWhenOpeningJobViewer);
        }
    }

    /// <summary>
    /// Serves as the single source of the defaults for both the constructor fallbacks and IsEmpty.
    /// The properties are get-only, so callers can read them but not change them.
    /// </summary>
    public static class JobSettingsDefaults
    {
        public static int DefaultTimeBetweenJobsAreRefreshedFromDatabase { get; } = 5;
        public static bool DefaultEnableAutoRefreshWhenOpeningJobViewer { get; } = true;
        public static ShowWhichAlerts DefaultShowWhichAlerts { get; } = ShowWhichAlerts.OnlyShowStartAndCompleted;
        public static DialogViewMode DefaultDialogViewMode { get; } = DialogViewMode.Condensed;
        public static bool DefaultShowLogWhenOpeningJobViewer { get; }  = false;
        public static bool DefaultAutomaticallyDownload { get; } = true;
    }

}
