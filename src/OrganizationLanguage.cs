/*
 * Records one language of an organization, with an optional Id and organization id. Instances are
 * built only by CreateOrganizationLanguage or Clone, both through init. After that, only Id can
 * change, through SetId. IsSameOrganizationLanguage compares languages case-insensitively and
 * ignores both ids.
 */
using System;

namespace Renraro.Model
{
    public class OrganizationLanguage : ICloneable
    {
        /// <summary>
        /// Private so that every instance is filled through init.
        /// </summary>
        private OrganizationLanguage() { }

        public int? Id { get; private set; }
        public int? OrganizationId { get; private set; }
        public string Language { get; private set; }


        private void init(int? id,
                          int? organizationId,
                          string language)
        {
            Id = id;
            OrganizationId = organizationId;
            Language = language;
        }


        public static OrganizationLanguage CreateOrganizationLanguage(int? id,
                                                                      int? organizationId,
                                                                      string language)
        {
            var organizationLanguage = new OrganizationLanguage();
            organizationLanguage.init(id,
                                      organizationId,
                                      language);
            return organizationLanguage;
        }

        /// <summary>
        /// All three values are immutable, so the copy is fully independent.
        /// </summary>
        public object Clone()
        {
            var organizationLanguage = new OrganizationLanguage();
            organizationLanguage.init(Id,
                                      OrganizationId,
                                      Language);
            return organizationLanguage;
        }

        public OrganizationLanguage CloneOrganizationLanguage()
        {
            return Clone() as OrganizationLanguage;
        }

        public void SetId(int id)
        {
            Id = id;
        }

        /// <summary>
        /// "nl" and "NL" count as the same language, even when the two instances belong to
        /// different organizations.
        /// </summary>
        public bool IsSameOrganizationLanguage(OrganizationLanguage organizationLanguage)
        {
            var comparer = new OrganizationLanguageContentEqualityComparer();
            return comparer.Equals(this, organizationLanguage);
        }

        public override string ToString()
        {
            // A language "en" with a null organization id prints "en (Org id: )".
            return $"{Language} (Org id: {OrganizationId})";
        }
    }
}
