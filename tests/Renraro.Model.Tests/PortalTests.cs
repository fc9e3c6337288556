/*
 * Tests the portal-level model: companies and the helper that maps portal names and mail template
 * kinds, supplier portal general settings with their validation, and company and supplier-portal
 * mail templates. The private logo helper draws one colored pixel at (0,0) on a 4 by 2 bitmap, so
 * two logos differ in that pixel alone and sameness checks only fail if they compare pixel
 * content. Each fact creates its own fixtures and shares no state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Renraro.Model;
using Xunit;

namespace Renraro.Model.Tests
{
    public class PortalTests
    {
        /// <summary>
        /// Pixels other than (0,0) are left at the default color, so logos of different colors
        /// differ in exactly one pixel.
        /// </summary>
        static Bitmap logo(Color color)
        {
            var bitmap = new Bitmap(4, 2);
            bitmap.SetPixel(0, 0, color);
            return bitmap;
        }

        [Fact]
        public void Companies()
        {
            var image = logo(Color.Red);
            var company = Company.CreateCompany(1, "Acme", image, "", null, "https://sp.example", 10, 11, 12, 13, null, null);
            // The source image is disposed straight away, yet the company's logo still reports
            // width 4, so the company does not rely on that object.
            image.Dispose();
            Assert.Equal(4, company.Logo.Width);
            var clone = company.CloneCompany();
            // Cloning gives the clone its own logo instance instead of sharing the original's.
            Assert.NotSame(company.Logo, clone.Logo);
            Assert.True(company.IsSameCompany(clone));
            // Only pixel (0,0) differs, which is still enough to make the companies differ.
            Assert.False(company.IsSameCompany(Company.CreateCompany(1, "Acme", logo(Color.Blue), "", null, "https://sp.example", 10, 11, 12, 13, null, null)));
            Assert.False(company.IsSameCompany(Company.CreateCompany(1, "Other", company.Logo, "", null, "https://sp.example", 10, 11, 12, 13, null, null)));
            // After SetId(2) the plain same-company check fails, so it includes the id.
            clone.SetId(2);
            Assert.False(company.IsSameCompany(clone));
            // A comparer built with IgnoreId treats the two as equal and gives them equal hashes,
            // which keeps them usable as keys in dictionaries or sets.
            var ignoreId = new CompanyEqualityComparer(CompareKind.IgnoreId);
            Assert.True(ignoreId.Equals(company, clone));
            Assert.Equal(ignoreId.GetHashCode(company), ignoreId.GetHashCode(clone));

            // Portal names parse case-insensitively, and an unknown name yields null instead of
            // throwing.
            Assert.Equal(PortalKind.SupplierPortal, CompanyHelper.PortalStringToPortalKind("supplierPORTAL"));
            Assert.Null(CompanyHelper.PortalStringToPortalKind("nowhere"));
            // Only the supplier portal URL is set on this company, so the asset portal lookup
            // returns null.
            Assert.Equal("https://sp.example", CompanyHelper.TryGetPortalUrl(company, PortalKind.SupplierPortal));
            Assert.Null(CompanyHelper.TryGetPortalUrl(company, PortalKind.AssetPortal));
            // A company created with defaults has no portal URL at all.
            Assert.Null(CompanyHelper.TryGetPortalUrl(Company.CreateCompanyWithDefaults("New"), PortalKind.SupplierPortal));
            Assert.Equal(PortalKind.SupplierPortal, CompanyHelper.MailTemplateKindToPortalKind(MailTemplateKind.SupplierPortal_ResetPassword));
            Assert.Equal(PortalKind.SupplierPortal, CompanyHelper.MailTemplateKindToPortalKind(MailTemplateKind.SupplierPortal_MultiFactorAuthentication));
            // A notification kind has no portal, so the mapping throws plain System.Exception.
            Assert.Throws<Exception>(() => CompanyHelper.MailTemplateKindToPortalKind(MailTemplateKind.Notification_NewMention));
            Assert.Equal(MailTemplateKind.SupplierPortal_WelcomeMessage, CompanyHelper.MailTemplateKindFromString("SupplierPortal_WelcomeMessage"));
            // Unlike the portal name parser, mail template kind parsing is case-sensitive and
            // throws on a lowercased name.
            Assert.Throws<Exception>(() => CompanyHelper.MailTemplateKindFromString("supplierportal_welcomemessage"));
            Assert.Equal("Welcome", CompanyHelper.GetLocalizableNameFromMailTemplate(MailTemplateKind.SupplierPortal_WelcomeMessage));
            Assert.Equal("Reset password", CompanyHelper.GetLocalizableNameFromMailTemplate(MailTemplateKind.SupplierPortal_ResetPassword));
            // Kinds without their own localizable name fall back to "Default".
            Assert.Equal("Default", CompanyHelper.GetLocalizableNameFromMailTemplate(MailTemplateKind.Notification_NewMention));
        }

        [Fact]
        public void SupplierPortalSettings()
        {
            var image = logo(Color.Red);
            // A null service URL is passed here, and the settings expose it as an empty string.
            var portal = SupplierPortalGeneralSettings.Create(1, "Portal", image, null, 12, "#fff", "#000", null);
            // Disposing the source image does not affect the portal's logo, whose height is still
            // read below.
            image.Dispose();
            Assert.Equal(2, portal.Logo.Height);
            Assert.Equal("", portal.ServiceUrl);
            Assert.True(portal.IsSameSupplierPortal(portal.CloneSupplierPortal()));
            // A logo that differs in one pixel makes the portals differ.
            Assert.False(portal.IsSameSupplierPortal(SupplierPortalGeneralSettings.Create(1, "Portal", logo(Color.Green), null, 12, "#fff", "#000", null)));
            Assert.False(portal.IsSameSupplierPortal(SupplierPortalGeneralSettings.Create(2, "Portal", portal.Logo, null, 12, "#fff", "#000", null)));
            // With IgnoreId, settings that differ only in id compare as equal.
            Assert.True(new SupplierPortalEqualityComparer(CompareKind.IgnoreId).Equals(portal, SupplierPortalGeneralSettings.Create(2, "Portal", portal.Logo, null, 12, "#fff", "#000", null)));

            var defaults = SupplierPortalGeneralSettings.CreateWithDefaults("New");
            Assert.Equal(SupplierPortalHelper.DefaultPrimaryColor, defaults.PrimaryColor);
            Assert.Null(defaults.Id);
            // Validating with a null list still demands an id, which settings created with
            // defaults lack.
            Assert.Equal("The supplier portal id cannot be empty.",
                Assert.Throws<SupplierPortalValidationException>(() => defaults.Validate(null)).Message);
            // Passing false as the second argument lets the id-less defaults pass.
            defaults.Validate(null, false);
            // The defaults carry no supplier identifier feature, so the configuration check
            // rejects them.
            Assert.Equal("No supplier identifier feature is provided.",
                Assert.Throws<SupplierPortalValidationException>(() => defaults.ValidateSupplierPortalConfiguration()).Message);

            // The supplier identifier feature 12 must appear in a given list, and a null list
            // skips that lookup.
            portal.Validate(new List<int> { 12 });
            portal.Validate(null);
            // The message names the configured feature 12, not the contents of the list that
            // lacked it.
            Assert.Equal("The entry 12 was not found for SP_SupplierIdentifierFeatureId.",
                Assert.Throws<SupplierPortalValidationException>(() => portal.Validate(new List<int> { 13 })).Message);
            // Settings with feature id 0 and null colors fail validation.
            Assert.Throws<SupplierPortalValidationException>(() => SupplierPortalGeneralSettings.Create(1, "P", null, null, 0, null, null, null).Validate(null));
            portal.ValidateSupplierPortalConfiguration();
        }

        [Fact]
        public void MailTemplates()
        {
            // The factory stores a copy of the passed mail template, not the instance itself.
            var template = new MailTemplate("Welcome", "Hello {0}");
            var company = CompanyMailTemplate.CreateCompanyMailTemplate(1, 5, MailTemplateKind.SupplierPortal_WelcomeMessage, null, template);
            Assert.NotSame(template, company.MailTemplate);
            // A null language is stored as an empty string, which is why it matches the ""
            // language below.
            Assert.Equal("", company.Language);
            var other = CompanyMailTemplate.CreateCompanyMailTemplate(2, 5, MailTemplateKind.SupplierPortal_WelcomeMessage, "", new MailTemplate("Welcome", "Hello {0}"));
            // Templates that differ only in id and in null versus "" language count as the same.
            Assert.True(company.IsSameCompanyMailTemplate(other));
            // With IncludeId the ids 1 and 2 make them differ, while IgnoreId hashes them alike.
            Assert.False(new CompanyMailTemplateEqualityComparer(CompareKind.IncludeId).Equals(company, other));
            Assert.Equal(new CompanyMailTemplateEqualityComparer(CompareKind.IgnoreId).GetHashCode(company),
                new CompanyMailTemplateEqualityComparer(CompareKind.IgnoreId).GetHashCode(other));
            Assert.True(company.IsSameCompanyMailTemplate(company.CloneCompanyMailTemplate()));
            // Changing only the body text breaks sameness.
            other.SetMailTemplate(new MailTemplate("Welcome", "Hi"));
            Assert.False(company.IsSameCompanyMailTemplate(other));
            // A null template is replaced by the GUI default, and MailTemplate compares by value,
            // so Assert.Equal passes.
            Assert.Equal(MailTemplate.CreateFromGui(),
                CompanyMailTemplate.CreateCompanyMailTemplate(null, 5, MailTemplateKind.SupplierPortal_ResetPassword, "en", null).MailTemplate);

            var supplier = SupplierPortalMailTemplate.CreateSupplierPortalMailTemplate(1, 5, MailTemplateKind.SupplierPortal_ResetPassword, "en", null);
            Assert.Equal(MailTemplate.CreateFromGui(), supplier.MailTemplate);
            var supplierClone = supplier.CloneSupplierPortalMailTemplate();
            // A changed id on the clone still passes the same-template check, which ignores ids.
            supplierClone.SetId(3);
            Assert.True(supplier.IsSameSupplierPortalMailTemplate(supplierClone));
            Assert.False(new SupplierPortalMailTemplateEqualityComparer(CompareKind.IncludeId).Equals(supplier, supplierClone));
            // SetMailTemplate keeps the very instance passed, unlike the company factory above,
            // which copies.
            supplierClone.SetMailTemplate(template);
            Assert.Same(template, supplierClone.MailTemplate);
            Assert.False(supplier.IsSameSupplierPortalMailTemplate(supplierClone));
        }
    }
}
