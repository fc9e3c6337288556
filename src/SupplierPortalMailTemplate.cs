/*
 * Ties a mail template to a company, a template kind and a language. Instances come only from the
 * static factory or from Clone, and both run init, which copies the given template and stores a
 * null language as an empty string. Equality comes from
 * SupplierPortalMailTemplateEqualityComparer, whose CompareKind decides whether Id counts.
 */
using Renraro.Utils;
using System;
using System.Collections.Generic;

namespace Renraro.Model
{
	public class SupplierPortalMailTemplate
	{
		public int? Id { get; private set; }

		public int CompanyId { get; private set; }
		public MailTemplateKind MailTemplateKind { get; private set; }
		public string Language { get; private set; }
		public MailTemplate MailTemplate { get; private set; }

		private SupplierPortalMailTemplate() { }
		private void init(int? id, int companyId, MailTemplateKind mailTemplateKind, string language, MailTemplate mailTemplate)
		{
			Id = id;
			CompanyId = companyId;
			MailTemplateKind = mailTemplateKind;
			// Storing null as empty makes a null language and an empty language compare equal.
			Language = language ?? "";
			// A null template is replaced by the result of MailTemplate.CreateFromGui.
			MailTemplate = mailTemplate != null ? mailTemplate.CloneMailTemplate() : MailTemplate.CreateFromGui();
		}

		public static SupplierPortalMailTemplate CreateSupplierPortalMailTemplate(int? id, int companyId, MailTemplateKind mailTemplateKind, string language, MailTemplate mailTemplate)
		{
			var supplierPortalMailTemplate = new SupplierPortalMailTemplate();
			supplierPortalMailTemplate.init(id, companyId, mailTemplateKind, language, mailTemplate);
			return supplierPortalMailTemplate;
		}

		/// <summary>
		/// Ignores Id, so a saved template and an unsaved one with the same fields count as the
		/// same.
		/// </summary>
		public bool IsSameSupplierPortalMailTemplate(SupplierPortalMailTemplate other)
		{
			return new SupplierPortalMailTemplateEqualityComparer(CompareKind.IgnoreId).Equals(this, other);
		}

		/// <summary>
		/// Unlike init, stores the given template without calling CloneMailTemplate.
		/// </summary>
		public void SetMailTemplate(MailTemplate mailTemplate)
		{
			MailTemplate = mailTemplate;
		}

		public object Clone()
		{
			var clone = new SupplierPortalMailTemplate();
			clone.init(Id, CompanyId, MailTemplateKind, Language, MailTemplate);
			return clone;
		}

		public SupplierPortalMailTemplate CloneSupplierPortalMailTemplate()
		{
			return Clone() as SupplierPortalMailTemplate;
		}

		public void SetId(int id)
		{
			Id = id;
		}


	}

	public class SupplierPortalMailTemplateEqualityComparer : EqualityComparer<SupplierPortalMailTemplate>
	{
		CompareKind compareKind;

		public SupplierPortalMailTemplateEqualityComparer(CompareKind compareKind)
		{
			this.compareKind = compareKind;
		}

		public override bool Equals(SupplierPortalMailTemplate x, SupplierPortalMailTemplate y)
		{
			// Under IncludeId, differing ids fail first, and two null ids compare equal as
			// nullable values.
			if (compareKind == CompareKind.IncludeId && x.Id != y.Id)
				return false;

			if (x.CompanyId == y.CompanyId &&
				x.MailTemplateKind == y.MailTemplateKind &&
				x.Language == y.Language &&
				x.MailTemplate.Equals(y.MailTemplate))
				return true;

			return false;
		}

		/// <summary>
		/// Id joins the hash only under IncludeId, matching Equals so that equal objects get equal
		/// hashes.
		/// </summary>
		public override int GetHashCode(SupplierPortalMailTemplate o)
		{
			var obj = new List<object>()
			{
				o.CompanyId,
				o.MailTemplateKind,
				o.Language,
				o.MailTemplate,
			};
			if (compareKind == CompareKind.IncludeId)
				obj.Add(o.Id);
			return HashUtil.GetHashCodeForIEnumerable(obj);
		}
	}
}
