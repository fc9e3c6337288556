/*
 * Converts between portal names, portal kinds and mail template kinds, looks up a company's portal
 * URL, and picks the localized label for a mail template kind.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
  public static class CompanyHelper
  {
    public static PortalKind? PortalStringToPortalKind (string portalCandidateName)
    {
      PortalKind? portalChange;
      PortalKind portalKind;
      // Parsing ignores case, so "supplierportal" yields SupplierPortal. A null or unknown name
      // makes the method return null instead of throwing.
      bool parsable = Enum.TryParse (portalCandidateName, true, out portalKind);
      
      if (parsable)
      {
        portalChange = portalKind;
      }
      else
      {
        portalChange = null;
      }

      return portalChange;
    }

    public static string TryGetPortalUrl (Company company, PortalKind? portalKind)
    {
      string portalUrl = null;
      if (portalKind.HasValue)
      {
        switch (portalKind.Value)
        {
          case PortalKind.SupplierPortal:
            // Only SupplierPortal has a URL. Any other kind, a null kind or an empty SP_ServiceUrl
            // leaves the result null.
            if (!string.IsNullOrEmpty (company.SP_ServiceUrl))
            {
              portalUrl = company.SP_ServiceUrl;
            }
            break;
        }
      }

      return portalUrl;
    }

    public static PortalKind MailTemplateKindToPortalKind(MailTemplateKind mailTemplateKind)
    {
      switch (mailTemplateKind)
      {
        case MailTemplateKind.SupplierPortal_WelcomeMessage:
        case MailTemplateKind.SupplierPortal_ResetPassword:
        case MailTemplateKind.SupplierPortal_MultiFactorAuthentication:
          return PortalKind.SupplierPortal;
        default:
          // A kind that belongs to no portal throws rather than falling back to a default portal.
          throw new Exception(string.Format("Unknown {0} '{1}'", nameof(MailTemplateKind), mailTemplateKind));
      }
    }

    public static MailTemplateKind MailTemplateKindFromString (string mailTemplateKindAsString)
    {
      MailTemplateKind mailTemplateKind;
      // Unlike PortalStringToPortalKind, this parse is case-sensitive and throws on a string it
      // cannot read.
      bool conversionOk = Enum.TryParse (mailTemplateKindAsString, out mailTemplateKind);
      if (!conversionOk)
        throw new Exception("The string '" + mailTemplateKindAsString + "' cannot be interpreted as a MailTemplateKind.");
      return mailTemplateKind;
    }

    public static string GetLocalizableNameFromMailTemplate(MailTemplateKind mailTemplateKind)
    {
      switch (mailTemplateKind)
      {
        case MailTemplateKind.SupplierPortal_WelcomeMessage:
          return LOC.TEXT(LOC.ID.S_UIC_Company_MailTemplate_UserDropdown_welcome);
        case MailTemplateKind.SupplierPortal_ResetPassword:
          return LOC.TEXT(LOC.ID.S_UIC_Company_MailTemplate_UserDropdown_resetpassword);
        default:
          // SupplierPortal_MultiFactorAuthentication has no label of its own and gets the default
          // text here.
          return LOC.TEXT(LOC.ID.S_UIC_Company_MailTemplate_UserDropdown_default);
      }
    }
  }
}
