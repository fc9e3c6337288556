/*
 * Links a mail template to a company, a template kind and a language. Instances are built only
 * through CreateCompanyMailTemplate or Clone, so init can normalize the language and copy the
 * template. Equality runs through CompanyMailTemplateEqualityComparer. IsSameCompanyMailTemplate
 * uses it with Id ignored, so a stored record and an unsaved one with the same content count as
 * the same.
 */
using System;
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model
{
  public class CompanyMailTemplate
  {
    public int? Id { get; private set; }
    public int CompanyId { get; private set; }
    public MailTemplateKind MailTemplateKind { get; private set; }
    public string Language { get; private set; }
    public MailTemplate MailTemplate { get; private set; }

    private CompanyMailTemplate() // Good: The user cannot create a CompanyMailTemplates, only the computer.
    {
    }

    private void init (int? id, int companyId, MailTemplateKind mailTemplateKind, string language, MailTemplate mailTemplate)
    {
      Id = id;
      CompanyId = companyId;
      MailTemplateKind = mailTemplateKind;
      // A null language is stored as an empty string, so Language is never null after init.
      Language = (language != null)  ?  language  :  "";
      // The template is copied with CloneMailTemplate, or replaced by the result of
      // MailTemplate.CreateFromGui() when null, so this object does not share the caller's
      // template.
      MailTemplate = (mailTemplate != null)  ?  mailTemplate.CloneMailTemplate() :  MailTemplate.CreateFromGui();
    }

    public static CompanyMailTemplate CreateCompanyMailTemplate(int? id, int companyId, MailTemplateKind mailTemplateKind, string language, MailTemplate mailTemplate)
    {
      var companyMailTemplate = new CompanyMailTemplate();
      companyMailTemplate.init (id, companyId, mailTemplateKind, language, mailTemplate);
      return companyMailTemplate;
    }

    /// <summary>
    /// Excludes Id.
    /// </summary>
    public bool IsSameCompanyMailTemplate(CompanyMailTemplate other)
    {
      var comparer = new CompanyMailTemplateEqualityComparer (CompareKind.IgnoreId);
      var equals = comparer.Equals (this, other);
      return equals;
    }

    public void SetMailTemplate (MailTemplate mailTemplate)
    {
      // Unlike init, this stores the given template itself without copying it, so later changes
      // made through the caller's reference show through here.
      MailTemplate = mailTemplate;
    }
    
    public object Clone() {
      var companyMailTemplate = new CompanyMailTemplate();
      // Going through init means the clone gets its own copy of the template rather than sharing
      // this one.
      companyMailTemplate.init (Id, CompanyId, MailTemplateKind, Language, MailTemplate);
      return companyMailTemplate;
    }

    public CompanyMailTemplate CloneCompanyMailTemplate() {
      var companyMailTemplate = Clone() as CompanyMailTemplate;
      return companyMailTemplate;
    }

    public void SetId (int id)
    {
      Id = id;
    }
  }

  
  /// <summary>
  /// Compares Id only when the compare kind includes it.
  /// </summary>
  public class CompanyMailTemplateEqualityComparer : System.Collections.Generic.EqualityComparer<CompanyMailTemplate>
  {
    CompareKind compareKind;

    public CompanyMailTemplateEqualityComparer(CompareKind compareKind) {
        this.compareKind = compareKind;
    }

    // CompanyMailTemplate er ikke IEquatable, så den skal implementere equals via comparer
    public override bool Equals (CompanyMailTemplate x, CompanyMailTemplate y)
    {
      // The template comparison calls Equals on x.MailTemplate, so the result depends on how
      // MailTemplate defines equality.
      bool result = 
        (  compareKind == CompareKind.IgnoreId  ||
           x.Id == y.Id
        ) &&
        x.CompanyId == y.CompanyId && 
        x.MailTemplateKind == y.MailTemplateKind && 
        x.Language == y.Language  &&
        x.MailTemplate.Equals (y.MailTemplate);
      return result;
    }
    
    // CompanyMailTemplate er ikke IEquatable, så den skal implementere GetHashCode via comparer

    public override int GetHashCode (CompanyMailTemplate o)
    {
      var obj = new System.Collections.Generic.List<object>()
                  {
                      o.CompanyId,
                      o.MailTemplateKind,
                      o.Language,
                      o.MailTemplate
                  };

      // As in Equals, Id is hashed only with IncludeId. With IgnoreId, records that differ only in
      // Id hash alike.
      if (compareKind == CompareKind.IncludeId)
      {
        obj.Add(o.Id);
      }

      var result = HashUtil.GetHashCodeForIEnumerable(obj);

      return result;
    }

  }

}
