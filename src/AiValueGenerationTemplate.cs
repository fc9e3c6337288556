/*
 * Holds a template that pairs a base feature with a target feature and an optional prompt formula.
 */
namespace Renraro.Model
{
    public class AiValueGenerationTemplate
    {
        public int? Id { get; set; }
        public int BaseFeatureId { get; set; }
        public int FeatureId {get; set;}
        public string? PromptFormula {get; set;}

        /// <summary>
        /// The parameterless constructor leaves Id and PromptFormula null and both feature ids at
        /// zero.
        /// </summary>
        public AiValueGenerationTemplate()
        {
        }

        public AiValueGenerationTemplate(int? id, int baseFeatureId, int featureId, string? promptFormula)
        {
            Id = id;
            BaseFeatureId = baseFeatureId;
            FeatureId = featureId;
            PromptFormula = promptFormula;
        }
    }
}
