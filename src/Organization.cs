/*
 * Represents an organization record: identity, active flag, abbreviation, name, optional logo and
 * supplier identifier item id, plus its languages and exposed base features. The six-argument
 * constructor sets the scalar values. The eight-argument constructor chains to it and then
 * attaches the two collections, which stay null when only the shorter constructor is used. Clone
 * and CreateOrganizationFromGUI both go through the long constructor, and IsSameOrganization
 * defers to OrganizationEqualityComparer, which ignores the two collections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Renraro.Model
{
    public class Organization : ICloneable, IOrganization
    {
        private Organization() { }
        public Organization(int? id,
                           bool isActive,
                           string abbreviation,
                           string name,
                           Image logo,
                           int? supplierIdentifierItemId,
                           IEnumerable<OrganizationLanguage> organizationLanguages,
                           IEnumerable<OrganizationExposedBaseFeature> exposedBaseFeatures) : this(id,
                                                                                                   isActive,
                                                                                                   abbreviation,
                                                                                                   name,
                                                                                                   logo,
                                                                                                   supplierIdentifierItemId)
        {
            OrganizationLanguages = organizationLanguages;
            ExposedBaseFeatures = exposedBaseFeatures;
        }

        public Organization(int? id,
                            bool isActive,
                            string abbreviation,
                            string name,
                            Image logo,
                            int? supplierIdentifierItemId)
        {
            Id = id;
            IsActive = isActive;
            Abbreviation = abbreviation;
            Name = name;
            // The logo is copied with Image.Clone, so the caller's image can be disposed or
            // changed without affecting this one; Clone gets a fresh copy the same way.
            Logo = logo != null ? (Image)logo.Clone() : null;
            SupplierIdentifierItemId = supplierIdentifierItemId;
        }

        /// <summary>
        /// Starts a new, unsaved organization: null Id, active, empty abbreviation and name, no
        /// logo or supplier item id, and empty rather than null collections.
        /// </summary>
        public static Organization CreateOrganizationFromGUI()
        {
            return new Organization(null,
                                    true,
                                    "",
                                    "",
                                    null,
                                    null,
                                    new List<OrganizationLanguage>(),
                                    new List<OrganizationExposedBaseFeature>());
        }


        public int? Id { get; private set; }
        public bool IsActive { get; private set; }
        public string Abbreviation { get; private set; }
        public string Name { get; private set; }
        public Image Logo { get; private set; }
        public int? SupplierIdentifierItemId { get; private set; }

        /// <summary>
        /// Publicly settable, unlike the scalar properties, which change only through the
        /// constructors, SetId and SetSupplierIdentifierItemId.
        /// </summary>
        public IEnumerable<OrganizationLanguage> OrganizationLanguages { get; set; }

        public IEnumerable<OrganizationExposedBaseFeature> ExposedBaseFeatures { get; set; }

        /// <summary>
        /// The logo is copied again, but the language and feature sequences are passed by
        /// reference, so the clone shares them with this instance.
        /// </summary>
        public object Clone()
        {
            return new Organization(this.Id,
                                    this.IsActive,
                                    this.Abbreviation,
                                    this.Name,
                                    this.Logo,
                                    this.SupplierIdentifierItemId,
                                    this.OrganizationLanguages,
                                    this.ExposedBaseFeatures);
        }

        public Organization CloneOrganization()
        {
            return Clone() as Organization;
        }

        public bool IsSameOrganization(Organization organization)
        {
            return (new OrganizationEqualityComparer().Equals(this,
                                                              organization));
        }

        public override string ToString()
        {
            // A null Id prints as nothing. An unsaved organization with abbreviation "ACM" and
            // name "Acme" gives " ACM Acme", and with Id 5 it gives "5 ACM Acme".
            return string.Format("{0} {1} {2}", Id, Abbreviation, Name);
        }

        public void SetId(int id)
        {
            Id = id;
        }

        public void SetSupplierIdentifierItemId(int supplierIdentifierItemId)
        {
            SupplierIdentifierItemId = supplierIdentifierItemId;
        }
    }
}
