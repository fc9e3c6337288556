/*
 * Holds Azure AD values (client id, client secret and tenant id), plus a group prefix and a
 * simple-integration flag.
 */
namespace Renraro.Model.Admin
{
    public class AzureADSettings
    {
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public string TenantID { get; set; }

        public string GroupPrefix { get; set; }

        public bool SimpleIntegration { get; set; }
    }
}
