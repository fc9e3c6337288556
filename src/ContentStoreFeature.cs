/*
 * Records, for one feature, whether it is exposed and whether it serves as a search facet.
 */
namespace Renraro.Model
{
    public class ContentStoreFeature
    {
        public int FeatureId { get; set; }
        public bool Expose { get; set; }
        public bool SearchFacet { get; set; }

        /// <summary>
        /// The parameterless constructor leaves FeatureId at zero and both flags false.
        /// </summary>
        public ContentStoreFeature()
        {

        }

        public ContentStoreFeature(int featureId, bool expose, bool searchFacet)
        {
            this.FeatureId = featureId;
            this.Expose = expose;
            this.SearchFacet = searchFacet;
        }
    }
}
