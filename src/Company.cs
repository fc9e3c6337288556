/*
 * Holds a company's identity, logo, mail server reference and supplier-portal settings, built only
 * through static factory methods that all go through init. init turns null URLs into empty strings
 * and copies the logo and settings document. Clone runs init again on the current values. Equality
 * goes through CompanyEqualityComparer, whose compare kind decides whether Id takes part in both
 * Equals and GetHashCode.
 */
using System;
using System.Drawing;
using System.Xml.Linq;
using Renraro.Utils;

namespace Renraro.Model
{
  public class Company
  {
    public int? Id { get; private set; }
    public string Name { get; private set; }
    public Image Logo { get; private set; }
    public string WebClientUrl { get; private set; }
    public Guid? SmtpServerId { get; private set; }
    public string SP_ServiceUrl { get; private set; }
    public int? SP_ProductFeatureId { get; private set; }
    public int? SP_CategoryFeatureId { get; private set; }
    public int? SP_SupplierIdentifierFeatureId { get; private set; }
    public int? SP_SupplierKeyFeatureId { get; private set; }
    public Guid? SP_FilterId { get; private set; }
    /// <summary>
    /// Settings is the only property with a public setter, so it can be replaced after construction
    /// without the copy that init makes.
    /// </summary>
    public XDocument Settings { get; set; }

    private Company() // Good: The user cannot create a Company, only the computer.
    {
    }

    private void init (int? id, string name, Image logo, string webClientUrl, Guid? smtpServerId, string sp_ServiceUrl, int? sp_ProductFeatureId, int? sp_CategoryFeatureId, int? sp_SupplierIdentifierFeatureId, int? sp_SupplierKeyFeatureId, Guid? sp_FilterId, XDocument settings)
    {
      Id = id;
      Name = name;
      // Image.Clone gives the company its own image, so disposing or changing the caller's image
      // does not affect it.
      Logo = (logo != null)  ?  (Image)logo.Clone()  :  null;
      // WebClientUrl and SP_ServiceUrl are never null after init, because a null argument becomes
      // an empty string.
      WebClientUrl = (webClientUrl != null)  ?  webClientUrl  :  "";
      SmtpServerId = smtpServerId;
      SP_ServiceUrl = (sp_ServiceUrl != null)  ?  sp_ServiceUrl  :  "";
      SP_ProductFeatureId = sp_ProductFeatureId;
      SP_CategoryFeatureId = sp_CategoryFeatureId;
      SP_SupplierIdentifierFeatureId = sp_SupplierIdentifierFeatureId;
      SP_SupplierKeyFeatureId = sp_SupplierKeyFeatureId;
      SP_FilterId = sp_FilterId;
      // The XDocument copy constructor makes a deep copy, so edits to the caller's document do not
      // reach this company.
      Settings = settings != null ? new XDocument (settings) : null;
    }

    /// <summary>
    /// Will not set Id.
    /// </summary>
    public static Company CreateCompanyWithDefaults (string defaultName)
    {
      // With every other argument null, the result has a null Id, logo and settings, and an empty
      // WebClientUrl and SP_ServiceUrl.
      var company = CreateCompany (null, defaultName, null, null, null, null, null, null, null, null, null, null);
      return company;
    }

    public static Company CreateCompanyForTestSendEmail (int? id, string name, Image logo)
    {
      var company = CreateCompany (id, name, logo, null, null, null, null, null, null, null, null, null);
      return company;
    }

    public static Company CreateCompany (int? id, string name, Image logo, string webClientUrl, Guid? smtpServerId, string sp_serviceUrl, int? sp_ProductFeatureId, int? sp_CategoryFeatureId, int? sp_SupplierIdentifierFeatureId, int? sp_SupplierKeyFeatureId, Guid? sp_FilterId, XDocument settings)
    {
      var company = new Company();
      company.init (id, name, logo, webClientUrl, smtpServerId, sp_serviceUrl, sp_ProductFeatureId, sp_CategoryFeatureId, sp_SupplierIdentifierFeatureId, sp_SupplierKeyFeatureId, sp_FilterId, settings);
      return company;
    }
    
    /// <summary>
    /// Includes Id. Excludes MailTemplates and Settings.
    /// </summary>
    public bool IsSameCompany (Company other)
    {
      // Because Id is included, a saved company and an unsaved copy with the same data are not the
      // same. Two unsaved companies can still match, since null == null is true for int?.
      var comparer = new CompanyEqualityComparer (CompareKind.IncludeId);
      var equals = comparer.Equals (this, other);
      return equals;
    }
    
    public object Clone() {
      var company = new Company();
      // Passing the current values through init gives the clone its own Logo and Settings instead
      // of sharing them with the source.
      company.init (Id, Name, Logo, WebClientUrl, SmtpServerId, SP_ServiceUrl, SP_ProductFeatureId, SP_CategoryFeatureId, SP_SupplierIdentifierFeatureId, SP_SupplierKeyFeatureId, SP_FilterId, Settings);
      return company;
    }

    public Company CloneCompany() {
      var company = Clone() as Company;
      return company;
    }

    public void SetId (int id)
    {
      Id = id;
    }
  }


  /// <summary>
  /// Compares Id only when the compare kind includes it. Excludes MailTemplates.
  /// </summary>
  public class CompanyEqualityComparer : System.Collections.Generic.EqualityComparer<Company>
  {
    public CompareKind compareKind;

    public CompanyEqualityComparer(CompareKind compareKind) {
        this.compareKind = compareKind;
    }

    // Company er ikke IEquatable, så den skal implementere equals via comparer
    public override bool Equals (Company x, Company y)
    {
      // With IgnoreId the Id test is skipped. Otherwise nullable Ids match when both are null or
      // both hold the same number. WebClientUrl and Settings are never compared.
      bool result = 
        (  compareKind == CompareKind.IgnoreId  ||
           x.Id == y.Id
        )  &&
        x.Name == y.Name  &&
        ImageUtil.AreImagesEqual(x.Logo, y.Logo)  &&
        x.SmtpServerId == y.SmtpServerId   &&
        x.SP_ServiceUrl == y.SP_ServiceUrl  &&
        x.SP_ProductFeatureId == y.SP_ProductFeatureId &&
        x.SP_CategoryFeatureId == y.SP_CategoryFeatureId &&
        x.SP_SupplierIdentifierFeatureId == y.SP_SupplierIdentifierFeatureId &&
        x.SP_SupplierKeyFeatureId == y.SP_SupplierKeyFeatureId &&
        x.SP_FilterId == y.SP_FilterId;
      return result;
    }

    // Company er ikke IEquatable, så den skal implementere GetHashCode via comparer
    public override int GetHashCode (Company o)
    {
      // The hash covers only some of the fields that Equals checks, leaving out the logo,
      // SP_ServiceUrl and SP_FilterId, so companies that Equals matches still hash alike.
      var obj = new System.Collections.Generic.List<object>() {
            o.Name,
            o.SmtpServerId,
            o.SP_ProductFeatureId,
            o.SP_CategoryFeatureId,
            o.SP_SupplierIdentifierFeatureId,
            o.SP_SupplierKeyFeatureId
        };

      // Id joins the hash only with IncludeId, as in Equals, so under IgnoreId two companies that
      // differ only in Id get the same hash.
      if (compareKind == CompareKind.IncludeId)
      {
        obj.Add(o.Id);
      }

      var result = HashUtil.GetHashCodeForIEnumerable(obj);

      return result;
    }
  }

}
