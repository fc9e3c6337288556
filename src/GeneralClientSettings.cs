/*
 * Keeps three general preferences read from an optional XML element, and reports itself empty
 * while all three still equal their defaults, which lets ClientSettings.AsXDocument leave it out.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Renraro.Model
{
	public class GeneralClientSettings
	{
		public UserDateFormat? DateFormat;
		public bool SendEmailNotification;
		public int ShowAlertsForHowLong;

		/// <summary>
		/// DateFormat counts as default only when it is null. With ShowAlertsForHowLong 3 and
		/// SendEmailNotification true, the other two match GeneralClientSettingsDefaults.
		/// </summary>
		public bool IsEmpty()
		{
			return ShowAlertsForHowLong == GeneralClientSettingsDefaults.DefaultShowAlertsForHowLong &&
				   DateFormat == null &&
				   SendEmailNotification == GeneralClientSettingsDefaults.DefaultSendEmailNotification;
		}

		public IEnumerable<XElement> ToXml()
		{
			return new List<XElement>()
			{
				new XElement("DateFormat", DateFormat),
				new XElement("SendEmailNotification", SendEmailNotification),
				new XElement("ShowAlertsForHowLong", ShowAlertsForHowLong),
			};
		}

		/// <summary>
		/// A missing element or an unparsable DateFormat leaves DateFormat null. The other two
		/// values fall back to the defaults passed to SettingHelper.
		/// </summary>
		public GeneralClientSettings(XElement generalClientSettingsElement)
		{
			DateFormat = UserDateFormat.TryParse(SettingHelper.GetStringFromSetting(generalClientSettingsElement, "DateFormat"), out UserDateFormat result) ? result : (UserDateFormat?)null;
			SendEmailNotification = SettingHelper.GetBooleanFromSetting(generalClientSettingsElement, "SendEmailNotification", GeneralClientSettingsDefaults.DefaultSendEmailNotification);
			ShowAlertsForHowLong = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ShowAlertsForHowLong", GeneralClientSettingsDefaults.DefaultShowAlertsForHowLong);
		}
	}
	public static class GeneralClientSettingsDefaults
	{
		public static int DefaultShowAlertsForHowLong = 3;
		public static bool DefaultSendEmailNotification = true;
	}
}
