/*
 * Carries one AI value-generation request: a feature, an item, an optional prompt formula and a
 * language.
 */
namespace Renraro.Model
{
    public class AiIntegrationValueGeneration
    {
        public int FeatureId { get; set; }
        public int ItemId { get; set; }
        public string? PromptFormula { get; set; }
        public string Language { get; set; }

        /// <summary>
        /// The parameterless constructor leaves Language and PromptFormula null and both ids at
        /// zero.
        /// </summary>
        public AiIntegrationValueGeneration()
        {

        }

        public AiIntegrationValueGeneration(int featureId, int itemId, string? promptFormula, string language)
        {
            FeatureId = featureId;
            ItemId = itemId;
            PromptFormula = promptFormula;
            Language = language;
        }
    }
}
