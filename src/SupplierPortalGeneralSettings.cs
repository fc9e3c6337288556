/*
 * Holds one supplier portal's general configuration. The full constructor, the static factories
 * and Clone all go through init, which copies the logo image and the settings document and turns
 * null URLs into empty strings. The factories always leave WebClientUrl empty and SmtpServerId
 * null. Validate and ValidateSupplierPortalConfiguration report problems by throwing
 * SupplierPortalValidationException with localized text.
 */
using Newtonsoft.Json;
using Renraro.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;

namespace Renraro.Model
{
	public class SupplierPortalGeneralSettings :
		ISupplierPortalGeneralSettings
	{
		public int? Id { get; set; }
		public string Name { get; set; }

		public Image Logo { get; set; }

		public string WebClientUrl { get; set; }

		public Guid? SmtpServerId { get; set; }
				
		public string ServiceUrl { get; set; }

		public int? SupplierIdentifierFeatureId { get; set; }
		public string PrimaryColor { get; set; }
		public string SecondaryColor { get; set; }

		public XDocument Settings { get; set; }

		public SupplierPortalGeneralSettings(
			int? id,
			string name,
			Image logo,
			string webClientUrl,
			Guid? smtpServerId,
			string sp_ServiceUrl,
			int? sp_SupplierIdentifierFeatureId,
			string sp_PrimaryColor,
			string sp_SecondaryColor,
			XDocument settings)
		{
			init(id, name, logo, webClientUrl, smtpServerId, sp_ServiceUrl, sp_SupplierIdentifierFeatureId, sp_PrimaryColor, sp_SecondaryColor, settings);
		}

		/// <summary>
		/// Leaves every property unset; Create and Clone call init on the result.
		/// </summary>
		public SupplierPortalGeneralSettings()
		{
		}

		/// <summary>
		/// Sets only Name and WebClientUrl. ServiceUrl stays null here, unlike on the init paths,
		/// which make it empty.
		/// </summary>
		public SupplierPortalGeneralSettings(string name)
		{
			Name = name;
			WebClientUrl = "";
		}

		private void init(
			int? id,
			string name,
			Image logo,
			string webClientUrl,
			Guid? smtpServerId,
			string sp_ServiceUrl,
			int? sp_SupplierIdentifierFeatureId,
			string sp_PrimaryColor,
			string sp_SecondaryColor,
			XDocument settings)
		{
			Id = id;
			Name = name;
			// Image.Clone and the XDocument copy constructor give this instance its own copies,
			// separate from the caller's objects.
			Logo = logo != null ? (Image)logo.Clone() : null;
			WebClientUrl = webClientUrl ?? "";
			SmtpServerId = smtpServerId;

			ServiceUrl = sp_ServiceUrl ?? "";
			SupplierIdentifierFeatureId = sp_SupplierIdentifierFeatureId;
			PrimaryColor = sp_PrimaryColor;
			SecondaryColor = sp_SecondaryColor;
			Settings = settings != null ? new XDocument(settings) : null;
		}
		/// <summary>
		/// Passes only a name and the default primary color to Create; every other value is null.
		/// </summary>
		public static ISupplierPortalGeneralSettings CreateWithDefaults(string defaultName)
		{
			return Create(
				null,
				defaultName,
				null,
				null,
				null,
				SupplierPortalHelper.DefaultPrimaryColor,
				null,
				null);
		}

		/// <summary>
		/// Like CreateWithDefaults, but it also keeps the given id and logo.
		/// </summary>
		public static ISupplierPortalGeneralSettings CreateSupplierPortalForTestSendEmail(int? id, string name, Image logo)
		{
			return Create(
				id,
				name,
				logo,
				null,
				null,
				SupplierPortalHelper.DefaultPrimaryColor,
				null,
				null);
		}

		/// <summary>
		/// Takes no web client URL or SMTP server id and hands null for both to init, so
		/// WebClientUrl becomes empty.
		/// </summary>
		public static ISupplierPortalGeneralSettings Create(
			int? id,
			string name,
			Image logo,
			string sp_serviceUrl,
			int? sp_SupplierIdentifierFeatureId,
			string sp_PrimaryColor,
			string sp_SecondaryColor,
			XDocument settings
		)
		{
			var result = new SupplierPortalGeneralSettings();
			result.init(
					id,
					name,
					logo,
					null,
					null,
					sp_serviceUrl,
					sp_SupplierIdentifierFeatureId,
					sp_PrimaryColor,
					sp_SecondaryColor,
					settings
				);
			return result;
		}
		/// <summary>
		/// Uses the comparer's IncludeId kind.
		/// </summary>
		public bool IsSameSupplierPortal(ISupplierPortalGeneralSettings other)
		{
			return new SupplierPortalEqualityComparer(CompareKind.IncludeId).Equals(this, other);
		}

		/// <summary>
		/// Runs through init, so the clone gets its own Logo and Settings copies.
		/// </summary>
		public object Clone()
		{
			var clone = new SupplierPortalGeneralSettings();
			clone.init(
				Id,
				Name,
				Logo,
				WebClientUrl,
				SmtpServerId,
				ServiceUrl,
				SupplierIdentifierFeatureId,
				PrimaryColor,
				SecondaryColor,
				Settings
				);
			return clone;
		}

		public ISupplierPortalGeneralSettings CloneSupplierPortal()
		{
			return Clone() as SupplierPortalGeneralSettings;
		}

		public void SetId(int id)
		{
			Id = id;
		}

		/// <summary>
		/// The id check runs only when validateId is true and rejects a null or non-positive id.
		/// The feature check rejects a non-positive id, and also an id missing from featureIds when
		/// that list is given. A null feature id passes, because the lifted comparison with null is
		/// false. For example, feature 5 with the list [3, 4] throws, while feature 5 with a null
		/// list passes.
		/// </summary>
		public void Validate(List<int> featureIds, bool validateId = true)
		{
			if (validateId)
				if (!Id.HasValue || Id <= 0)
					throw new SupplierPortalValidationException(LOC.TEXT(LOC.ID.SupplierPortalIdCanNotBeEmpty));
			if (SupplierIdentifierFeatureId <= 0 || (SupplierIdentifierFeatureId != null && featureIds != null && !featureIds.Contains(SupplierIdentifierFeatureId.Value)))
				throw new SupplierPortalValidationException(
					LOC.TEXT(
						LOC.ID.EntryNotFoundInTable_Column_TableName,
						SupplierIdentifierFeatureId,
						"SP_SupplierIdentifierFeatureId"
						)
					);
		}

		/// <summary>
		/// Requires only that a supplier identifier feature is set; its value is checked by
		/// Validate.
		/// </summary>
		public void ValidateSupplierPortalConfiguration()
		{

			if (SupplierIdentifierFeatureId == null)
			{
				throw new SupplierPortalValidationException(
					LOC.TEXT(
						LOC.ID.NotProvidedFor,
						LOC.TEXT(LOC.ID.SupplierIdentifierFeature)

						)
					);
			}

		}
	}

	public class SupplierPortalValidationException : Exception
	{
		public SupplierPortalValidationException()
		{
		}

		public SupplierPortalValidationException(string message) : base(message)
		{
		}

		public SupplierPortalValidationException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
