/*
 * Checks foundation helpers: building and validating organization user ids, the separated string
 * form and value equality of hashed passwords, and a localized validation message.
 */
using System;
using Renraro.Model;
using Xunit;

namespace Renraro.Model.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void OrganizationUserIds()
        {
            // An id joins organization and user with one backslash; a dot in the user part, a
            // second backslash or null make it invalid, while underscore and hyphen pass.
            var id = Util.ConstructOrganizationUserId("ACME", "jdoe");
            Assert.Equal("ACME\\jdoe", id);
            Assert.True(Util.CouldBeValidOrganizationUserId(id));
            Assert.False(Util.CouldBeValidOrganizationUserId("ACME\\j.doe"));
            Assert.False(Util.CouldBeValidOrganizationUserId("a\\b\\c"));
            Assert.False(Util.CouldBeValidOrganizationUserId(null));
            Util.ThrowIfOrgUserIdNotValid("j_doe-1");
            Assert.Throws<OrganizationUserIdNotValidException>(() => Util.ThrowIfOrgUserIdNotValid("j doe"));
            Assert.Throws<OrganizationUserIdNotValidException>(() => Util.ThrowIfOrgUserIdNotValid(""));
            Assert.Throws<OrganizationAbbreviationNotValidException>(() => Util.ThrowIfAbbreviationIsNotValid("AC/ME"));
        }

        [Fact]
        public void HashedPasswords()
        {
            var password = new HashedPassword("c2FsdA==", "a2V5");
            // Splitting the separated string rebuilds an equal password with the same hash; the
            // key compares case-sensitively, swapping salt and key changes the hash, and a
            // three-part string yields empty salt and key.
            HashedPassword.GetSaltAndKeyFromSeparatedString(password.AsSeparatedString(), out var salt, out var key);
            var again = new HashedPassword(salt, key);
            Assert.Equal(password, again);
            Assert.Equal(password.GetHashCode(), again.GetHashCode());
            Assert.NotEqual(password, new HashedPassword("c2FsdA==", "A2V5"));
            Assert.NotEqual(password.GetHashCode(), new HashedPassword("a2V5", "c2FsdA==").GetHashCode());
            HashedPassword.GetSaltAndKeyFromSeparatedString("a|b|c", out salt, out key);
            Assert.Equal("", salt + key);
        }

        [Fact]
        public void LocalizedMessages()
        {
            var user = new User { Id = "jdoe", InterfaceLanguage = UserInterfaceLanguage.English };
            // Validate fails on the missing data language even though id and interface language
            // are set.
            var ex = Assert.Throws<UserValidationException>(() => user.Validate());
            Assert.Equal("The user has no data language.", ex.Message);
            Assert.Equal("English", UserInterfaceLanguage.List["en"].Name);
        }
    }
}
