/*
 * Settings that the SSO code reads through ISsoService.Config: service base URL, environment
 * flags, driver and device ids, and whether to save a Geotab session. The defaults point at
 * production.
 */
using GARVEVEX.Foundation.Sso.Constants;

namespace GARVEVEX.Foundation.Sso.Helpers
{
    public class SsoConfiguration
    {
        public bool SsoEnabled { get; set; }
        public string SsoServiceUrl { get; set; } = SsoServiceConstatnts.ProdServiceUrl;
        public bool EnableProductionSso { get; set; } = true;
        public bool IsProduction { get; set; } = true;
        public string DriverId { get; set; }
        public string DeviceId { get; set; }
        public bool CheckGeotabSession { get; set; }
    }
}
