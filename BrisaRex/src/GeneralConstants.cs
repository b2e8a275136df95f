namespace BrisaRex
{
    /// <summary>
    /// Request paths shared by the client's service calls, relative to their OMWHTTPRoutes base
    /// route.
    /// </summary>
    public static class GeneralConstants
    {
        /// <summary>
        /// The latest company configuration, under "/configuration"; "{company}" is filled with the
        /// company name.
        /// </summary>
        public const string CompanyConfigurationLatestMethod = OMWHTTPRoutes.ConfigurationCompanyConfigurationWithIDWebRoute;
    }
}
