using MisaVio.DBModels;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MisaVio.Services
{
    /// <summary>
    /// Every per-user lookup is keyed by company and user name, so the same user name under two
    /// companies gives separate records.
    /// </summary>
    public interface ILocalDBService
    {
        /// <summary>
        /// This property is write-only. Set it before calling DeleteOldLogEventRecords, because the
        /// value is the age cutoff in days: for example, 30 removes events older than 30 days.
        /// </summary>
        int PurgeLogEventDays { set; }

        /// <summary>
        /// Deletes any log event records that are older than the days to purge number
        /// </summary>
        void DeleteOldLogEventRecords();
        void InsertLogEvent(LogEvent logEvent);

        /// <summary>
        /// Gets the company configuration saved to the local database or null if not saved. 
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <returns>The CompanySetting object or null if not saved yet</returns>
        CompanySettings GetCompanyConfiguration(string company);

        /// <summary>
        /// Saves the company configuration with the current panels and ports lists to the local database. Updates anything that exists.
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="companySettings">The CompanySettings object was retrived from the warehouse</param>
        void SaveCompanyConfiguration(string company, CompanySettings companySettings);

        /// <summary>
        /// Fetches an AccountSettings object saved to the local data store. If not saved yet, returns null.
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="username">The user to fetch saved data for.</param>
        /// <returns></returns>
        AccountSettings GetUserConfigurationData(string company, string username);
        
        /// <summary>
        /// Ups the account settings data to the local data store, updating any details that already exist.
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="accountSettings">The AccountSettings object fetched from the warehouse</param>
        void SaveUserConfiguration(string company, AccountSettings accountSettings);

        /// <summary>
        /// Returns the users working location retieved from the database or sample data if 
        /// this operation is not supported.
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="username">The user to fetch saved data for.</param>
        Location GetUserWorkingLocation(string company, string username);

        /// <summary>
        /// Returns the working location group from the local database
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="username">The user to fetch saved data for.</param>
        /// <returns>Empty location group if not set in the database.</returns>
        LocationGroup GetUserWorkingLocationGroup(string company, string username);

        /// <summary>
        /// Fetches the users default location from the local database.
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="username">The user to fetch saved data for.</param>
        /// <returns></returns>
        Location GetUserDefaultLocation(string company, string username);

        /// <summary>
        /// Saves the working location, working location group and default location
        /// to the local database.
        /// </summary>
        /// <param name="company">The company name we are saving data for</param>
        /// <param name="username">The user to save data for</param>
        /// <param name="workingLocation">Working Location - can be null</param>
        /// <param name="workingLocationGroup">Working Location Group - can be null</param>
        /// <param name="defaultLocation">Default Location - can be null</param>
        void SaveWorkingLocationSettings(
            string company,
            string username,
            Location workingLocation,
            LocationGroup workingLocationGroup,
            Location defaultLocation);

        /// <summary>
        /// Returns custom page associated with the current user from the database
        /// </summary>
        /// <returns></returns>
        List<CustomPageLayout> GetCustomPageLayouts();

        /// <summary>
        /// Saves the custom page 
        /// </summary>
        /// <param name="customPage">The data object to save</param>
        void SaveCustomPageLayout(CustomPageLayout customPage);
        
        /// <summary>
        /// Deletes a custom page from the database
        /// </summary>
        /// <param name="pageName">Unique page name of the object to delete</param>
        void DeleteCustomPageLayout(string pageName);

    }
}
