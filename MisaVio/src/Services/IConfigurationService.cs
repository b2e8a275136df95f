using MisaVio.DataObjects;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MisaVio.Services
{
    /// <summary>
    /// The setters allow the shared company and user settings to be swapped after login, and every
    /// consumer then sees the new object.
    /// </summary>
    public interface IConfigurationService
    {
        /// <summary>
        /// Available over the entire application to any module or page. Is the company configuration 
        /// for the current user logged into the app.
        /// </summary>
        CompanySettings CompanyConfiguration { get; set; }

        /// <summary>
        /// Available over the entire application. Is the user configuration for 
        /// the logged in user.
        /// </summary>
        AccountSettings UserConfiguration { get; set; }

        /// <summary>
        /// Available over the entire application. Is the custom configuration for 
        /// the logged in user.
        /// </summary>
        List<CustomPageLayout> CustomPages { get; }

        /// <summary>
        /// A class that stores various application settings that are stored in the external folder if present
        /// defaulting to the local app folder if not. Settings stored in json format.
        /// </summary>
        AppSettings AppSettings { get; }

        /// <summary>
        /// If an application setting load error occurs, it will be stored here
        /// </summary>
        string ApplicationSettingLoadError { get; }

        /// <summary>
        /// Saves the current app settings object in the external settings file
        /// </summary>
        void SaveApplicationSettings();
    }
}
