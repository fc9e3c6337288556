/*
 * Links a category id to an optional organization exposed base feature id and has its own optional
 * Id. Instances come only from CreateOrganizationCategory or Clone, both of which fill the fields
 * through init. IsSameOrganizationCategory compares content and ignores Id.
 */
using System;
using System.Collections.Generic;

namespace Renraro.Model
{
    public class OrganizationCategory : ICloneable
    {
        /// <summary>
        /// Private, so outside code must use the factory, which fills every field.
        /// </summary>
        private OrganizationCategory() { }
        public int? Id { get; private set; }
        /// <summary>
        /// Unlike Id, both link values are publicly settable after creation.
        /// </summary>
        public int? OrganizationExposedBaseFeaturesId { get; set; }
        public int CategoryId { get; set; }

        private void init(int? id,
                          int? organizationExposedBaseFeaturesId,
                          int categoryId)
        {
            Id = id;
            OrganizationExposedBaseFeaturesId = organizationExposedBaseFeaturesId;
            CategoryId = categoryId;
        }

        public static OrganizationCategory CreateOrganizationCategory(int? id,
                                                                  int? organizationExposedBaseFeaturesId,
                                                                  int categoryId)
        {
            var organizationCategory = new OrganizationCategory();
            organizationCategory.init(id,
                                      organizationExposedBaseFeaturesId,
                                      categoryId);
            return organizationCategory;
        }

        public object Clone()
        {
            var organizationCategory = new OrganizationCategory();
            organizationCategory.init(Id,
                                      OrganizationExposedBaseFeaturesId,
                                      CategoryId);
            return organizationCategory;
        }

        public OrganizationCategory CloneOrganizationCategory()
        {
            return Clone() as OrganizationCategory;
        }

        public override string ToString()
        {
            // When the feature id is null, the text shows nothing in its place.
            return $"{Id} (Org. id {OrganizationExposedBaseFeaturesId}, Cat. id {CategoryId})";
        }

        /// <summary>
        /// Matches on CategoryId and feature id only. Two copies of the same link, one with Id 8
        /// and one with a null Id, count as the same.
        /// </summary>
        public bool IsSameOrganizationCategory(OrganizationCategory organizationCategory)
        {
            var comparer = new OrganizationCategoryContentEqualityComparer();
            return comparer.Equals(this, organizationCategory);
        }

        /// <summary>
        /// The only way to change Id after creation; because it takes a non-nullable int, it cannot
        /// reset Id to null.
        /// </summary>
        public void SetId(int id)
        {
            Id = id;
        }
    }
}
