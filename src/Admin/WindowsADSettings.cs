/*
 * Holds Windows AD connection values: domain, federation URL, client id, admin user and password,
 * a group prefix and a simple-integration flag.
 */
namespace Renraro.Model.Admin
{
    public class WindowsADSettings
    {
        public string Domain { get; set; }
        public string FederationUrl { get; set; }
        public string ClientID { get; set; }
        public string AdminUser { get; set; }
        public string AdminPassword { get; set; }

        public bool SimpleIntegration { get; set; }
        public string GroupPrefix { get; set; }
    }
}
