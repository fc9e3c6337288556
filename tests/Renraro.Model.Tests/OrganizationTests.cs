/*
 * Exercises the organization model through xUnit: organization users and their activation links,
 * organizations with logos, languages and categories, and the image helper behind logos. Two
 * private builders supply fixtures, one an organization user that differs only in its activation
 * expiry, the other a solid-colored bitmap. Each fact builds its own objects and shares no state
 * with the others, so the facts can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Renraro.Model;
using Xunit;

namespace Renraro.Model.Tests
{
    public class OrganizationTests
    {
        /// <summary>
        /// Every field except the expiry is fixed, so tests can vary link expiry alone; a new
        /// activation Guid is still drawn on each call.
        /// </summary>
        static OrganizationUser user(DateTime? expiry) =>
            OrganizationUser.CreateOrganizationUser(1, true, "jdoe", new HashedPassword("s", "k"), "Jane", "j@acme.example", "ACME\\jdoe",
                PortalRole.CanImportData, OrganizationUserStatus.WelcomeMailSent, Guid.NewGuid(), expiry, 3, "Acme", UserInterfaceLanguage.English, "en");

        /// <summary>
        /// The returned bitmap belongs to the caller, who decides when to dispose it.
        /// </summary>
        static Bitmap bitmap(int width, int height, Color color)
        {
            var image = new Bitmap(width, height);
            // The Graphics object is disposed before returning, while the bitmap it painted stays
            // usable.
            using (var graphics = Graphics.FromImage(image))
                graphics.Clear(color);
            return image;
        }

        [Fact]
        public void OrganizationUsersAndActivationLinks()
        {
            // A link expiring an hour from now counts as active, and the throwing check returns
            // quietly for the same user.
            var orgUser = user(DateTime.UtcNow.AddHours(1));
            Assert.True(ActivationExpiryUtil.IsActivationLinkStillActive(orgUser));
            ActivationExpiryUtil.CheckIfActivationLinkIsStillActive(orgUser);
            // The clone must match both by the same-user check and by the equality comparer's
            // hash, so the two stay consistent.
            var clone = orgUser.CloneOrganizationUser();
            Assert.True(orgUser.IsSameOrganizationUser(clone));
            Assert.Equal(new OrganizationUserEqualityComparer().GetHashCode(orgUser), new OrganizationUserEqualityComparer().GetHashCode(clone));

            // Activation sets status Activated and clears the activation Guid, which is why the
            // clone taken earlier no longer matches.
            orgUser.ActivateUser(new HashedPassword("s2", "k2"));
            Assert.Equal(OrganizationUserStatus.Activated, orgUser.Status);
            Assert.Null(orgUser.ActivationGuid);
            Assert.False(orgUser.IsSameOrganizationUser(clone));
            // After activation the throwing check reports the missing-expiry message rather than
            // the expired one.
            Assert.Equal("No expiry date found on user.",
                Assert.Throws<LinkExpiredException>(() => ActivationExpiryUtil.CheckIfActivationLinkIsStillActive(orgUser)).Message);
            Assert.False(ActivationExpiryUtil.IsActivationLinkStillActive(orgUser));
            // A link that ran out one minute ago fails with the distinct expired message, not the
            // missing-expiry one.
            Assert.Equal("Activation link expired",
                Assert.Throws<LinkExpiredException>(() => ActivationExpiryUtil.CheckIfActivationLinkIsStillActive(user(DateTime.UtcNow.AddMinutes(-1)))).Message);
            // The expiry is computed before UtcNow is read, so the gap lands just under 120
            // minutes, and the range 119 to 120 allows for that delay.
            var inTwoHours = ActivationExpiryUtil.GetExpiryTime(ActivationLinkExpiryKind.ResetPassword) - DateTime.UtcNow;
            Assert.InRange(inTwoHours.TotalMinutes, 119, 120);
            // Kind 5 is outside the handled kinds, and Assert.Throws requires exactly
            // System.Exception, not a subclass.
            Assert.Throws<Exception>(() => ActivationExpiryUtil.GetExpiryTime((ActivationLinkExpiryKind)5));

            // A user created from the GUI starts in status Created with no id yet.
            var fresh = OrganizationUser.CreateOrganizationUserFromGUI();
            Assert.Equal(OrganizationUserStatus.Created, fresh.Status);
            Assert.Null(fresh.Id);

            // The organization's languages are given in the order en, de, and the extended user's
            // Languages keeps that order.
            var organization = new Organization(3, true, "ACME", "Acme", null, null,
                new[] { OrganizationLanguage.CreateOrganizationLanguage(1, 3, "en"), OrganizationLanguage.CreateOrganizationLanguage(2, 3, "de") }, null);
            var extended = new OrganizationUserExtended(clone, organization);
            Assert.Equal(new[] { "en", "de" }, extended.Languages);
            Assert.True(extended.IsOrganizationUser);
            // The extended object serves as its own organization user info, while asking it for
            // plain user info throws.
            Assert.Same(extended, extended.OrganizationUserInfo);
            Assert.Throws<Exception>(() => extended.UserInfo);
            Assert.True(extended.IsSameOrganizationUser(clone));
        }

        [Fact]
        public void Organizations()
        {
            var logo = bitmap(4, 2, Color.Red);
            // The source bitmap is disposed right after construction; reading Logo.Width
            // afterwards shows the organization does not depend on that disposed object.
            var organization = new Organization(3, true, "ACME", "Acme", logo, 7, new List<OrganizationLanguage>(), null);
            logo.Dispose();
            Assert.Equal(4, organization.Logo.Width);
            var clone = organization.CloneOrganization();
            Assert.True(organization.IsSameOrganization(clone));
            Assert.Equal(new OrganizationEqualityComparer().GetHashCode(organization), new OrganizationEqualityComparer().GetHashCode(clone));
            // Both logos are 4 by 2, so this inequality shows logos are compared by pixel content,
            // not just by size or presence.
            Assert.False(organization.IsSameOrganization(new Organization(3, true, "ACME", "Acme", bitmap(4, 2, Color.Blue), 7)));
            Assert.False(organization.IsSameOrganization(new Organization(3, true, "ACME", "Acme", null, 7)));
            // Changing the clone leaves the original untouched, and the supplier identifier item
            // id counts toward sameness.
            clone.SetSupplierIdentifierItemId(8);
            Assert.False(organization.IsSameOrganization(clone));
            // An organization created from the GUI starts active with an empty language list
            // rather than null.
            var blank = Organization.CreateOrganizationFromGUI();
            Assert.Empty(blank.OrganizationLanguages);
            Assert.True(blank.IsActive);

            var en = OrganizationLanguage.CreateOrganizationLanguage(1, 3, "en");
            // Sameness of a language ignores its id and organization id and the letter case of the
            // code.
            Assert.True(en.IsSameOrganizationLanguage(OrganizationLanguage.CreateOrganizationLanguage(null, 4, "EN")));
            Assert.False(en.IsSameOrganizationLanguage(OrganizationLanguage.CreateOrganizationLanguage(1, 3, "de")));
            var languages = new OrganizationLanguageContentEqualityComparer();
            // The content comparer hashes case-insensitively, so "en" and "EN" land on the same
            // hash even with different ids.
            Assert.Equal(languages.GetHashCode(en), languages.GetHashCode(OrganizationLanguage.CreateOrganizationLanguage(null, null, "EN")));
            Assert.False(languages.Equals(en, null));
            // A null language code hashes to 0.
            Assert.Equal(0, languages.GetHashCode(OrganizationLanguage.CreateOrganizationLanguage(1, 3, null)));

            var category = OrganizationCategory.CreateOrganizationCategory(1, 10, 7);
            // Category sameness ignores the row id but still compares organization id and category
            // id.
            Assert.True(category.IsSameOrganizationCategory(OrganizationCategory.CreateOrganizationCategory(null, 10, 7)));
            Assert.False(category.IsSameOrganizationCategory(OrganizationCategory.CreateOrganizationCategory(1, 11, 7)));
            // This comparer looks only at category id 7, so differing ids and organization ids
            // still count as equal.
            Assert.True(new OrganizationCategoryCategoryIdEqualityComparer().Equals(category, OrganizationCategory.CreateOrganizationCategory(2, 11, 7)));
            // A null organization id prints as an empty gap inside the parentheses.
            Assert.Equal("5 (Org. id , Cat. id 7)", OrganizationCategory.CreateOrganizationCategory(5, null, 7).ToString());
            // The content comparer's hash for a category with only category id 7 set is pinned to
            // 217, so any change to its formula breaks this.
            Assert.Equal(217, new OrganizationCategoryContentEqualityComparer().GetHashCode(OrganizationCategory.CreateOrganizationCategory(null, null, 7)));
        }

        [Fact]
        public void Images()
        {
            var red = bitmap(400, 200, Color.Red);
            // A PNG round trip keeps the 400 by 200 size, and two decodes of the same bytes
            // compare as equal images.
            var bytes = ImageUtil.ImageToByteArray(red, ImageFormat.Png);
            var again = ImageUtil.ByteArrayToImage(bytes);
            Assert.Equal(new Size(400, 200), again.Size);
            Assert.True(ImageUtil.AreImagesEqual(again, ImageUtil.ByteArrayToImage(bytes)));
            Assert.False(ImageUtil.AreImagesEqual(again, ImageUtil.ByteArrayToImage(ImageUtil.ImageToByteArray(bitmap(400, 200, Color.Blue), ImageFormat.Png))));
            // A single null image never equals a real one, while two nulls compare as equal.
            Assert.False(ImageUtil.AreImagesEqual(again, null));
            Assert.True(ImageUtil.AreImagesEqual(null, null));
            // With no format argument, a null image gives null bytes.
            Assert.Null(ImageUtil.ImageToByteArray(null));

            // Fitting 400x200 into 100x100 while keeping the ratio: scale by min(100/400, 100/200)
            // = 0.25 to get 100x50.
            Assert.Equal(new Size(100, 50), ImageUtil.ResizeImage(again, new Size(100, 100), ResizeOptions.KeepAspectRatio).Size);
            // Without AllowUpsizing a box larger than the image leaves it at its own 400x200.
            Assert.Equal(new Size(400, 200), ImageUtil.ResizeImage(again, new Size(1000, 1000), ResizeOptions.KeepAspectRatio).Size);
            // With AllowUpsizing the same 1000x1000 box scales by min(2.5, 5) = 2.5 to get
            // 1000x500.
            Assert.Equal(new Size(1000, 500), ImageUtil.ResizeImage(again, new Size(1000, 1000), ResizeOptions.KeepAspectRatio | ResizeOptions.AllowUpsizing).Size);
            // Without KeepAspectRatio the image is stretched to exactly the target size.
            Assert.Equal(new Size(30, 30), ImageUtil.ResizeImage(again, new Size(30, 30), ResizeOptions.None).Size);
        }
    }
}
