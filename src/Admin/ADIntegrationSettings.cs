/*
 * Bundles Azure AD and Windows AD settings with flags for turning AD off and for simple
 * integration.
 */
namespace Renraro.Model.Admin
{
    public class ADIntegrationSettings
    {
        public AzureADSettings AzureAD { get; set; }
        
        public WindowsADSettings WindowsAD { get; set; }

        public bool IsADDisabled { get; set; }

        public bool IsSimpleIntegration { get; set; }
    }
}
