/*
 * Loads the device's application settings once, when the service is built, through the file
 * service. It keeps them alongside the company, user and custom page settings for the rest of the
 * app. A load error is logged as a warning and kept in ApplicationSettingLoadError. A clean load
 * whose DeviceID is empty gets a new GUID, which is saved at once. SaveApplicationSettings writes
 * AppSettings back and logs a failure instead of throwing.
 */
using MisaVio.DataObjects;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MisaVio.Services
{
    public class ConfigurationService : IConfigurationService
    {
        readonly IFileIOService fileIOService;
        readonly ILoggingService loggingService;

        public ConfigurationService(IFileIOService fileIOService, ILoggingService loggingService)
        {
            this.fileIOService = fileIOService;
            this.loggingService = loggingService;
            this.CustomPages = new List<CustomPageLayout>();

            AppSettings = fileIOService.GetAppSettings(out string settingsError);
            if (!string.IsNullOrWhiteSpace(settingsError))
            {
                loggingService.LogEvent("ConfigurationService", $"Failed to load application settings from device. {settingsError}", (int)TraceLevel.Warning);
                ApplicationSettingLoadError = settingsError;
            }
            else if (AppSettings.DeviceID == Guid.Empty)
            {
                // The device ID is only created after a clean load, so no save is made after a
                // failed load.
                AppSettings.DeviceID = Guid.NewGuid();
                SaveApplicationSettings();
            }
        }

        public CompanySettings CompanyConfiguration { get; set; }

        public AccountSettings UserConfiguration { get; set; }

        public List<CustomPageLayout> CustomPages { get; private set; }

        public AppSettings AppSettings { get; private set; }

        public string ApplicationSettingLoadError { get; private set; }

        public void SaveApplicationSettings()
        {
            if (!fileIOService.SaveAppSettings(AppSettings))
            {
                loggingService.LogEvent("ConfigurationService", $"Failed to save application settings for device.", (int)TraceLevel.Error);
            }
        }
    }
}
