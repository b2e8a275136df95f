/*
 * Keeps log events, company settings, per-user settings and custom page layouts in a local SQLite
 * database, storing each settings object as one unformatted XML string. Saves are upserts: a read
 * query on the key counts matching rows, then the code inserts when there are none and updates
 * otherwise. A user's working location, working location group and default location are kept as an
 * ID, a group name and an ID beside that user's XML, and the getters resolve them against the
 * lists inside the same XML. Setting PurgeLogEventDays starts a timer that deletes old log rows.
 * The database methods catch and discard exceptions, so failures show up only as null results,
 * shortened lists or writes that did not happen.
 */
using MisaVio.DBModels;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace MisaVio.Droid.Services
{
    public class SQLiteDatabaseService : ILocalDBService
    {
        /// <summary>
        /// Days of log history to keep; it is both the purge cutoff and the timer period. It stays
        /// 0 until PurgeLogEventDays is set, so calling DeleteOldLogEventRecords before then uses a
        /// cutoff of now.
        /// </summary>
        private int purgeLogEventDays;
        /// <summary>
        /// Every read and write in this class goes through this helper's ReadableDatabase or
        /// WritableDatabase.
        /// </summary>
        private SQLiteDatabaseHelper databaseHelper;
        /// <summary>
        /// The one purge schedule. The setter disposes and replaces it, and its callback runs on a
        /// thread-pool thread rather than the caller's thread.
        /// </summary>
        private Timer timer;

        public SQLiteDatabaseService()
        {
            databaseHelper = new SQLiteDatabaseHelper(Android.App.Application.Context);
        }

        /// <summary>
        /// Write-only: setting it stores the day count and restarts the purge schedule, so a purge
        /// follows right after every set.
        /// </summary>
        public int PurgeLogEventDays
        {
            set
            {
                purgeLogEventDays = value;
                // Disposing the previous timer before creating a new one keeps only one purge
                // schedule alive when the value is set again.
                timer?.Dispose();
                // A zero due time runs a purge at once, then repeats every purgeLogEventDays days,
                // or at the Timer's longest allowed period if that is shorter.
                // For example, a value of 7 purges now and then weekly. A negative value makes the
                // Timer constructor throw from this setter.
                var period = new TimeSpan(purgeLogEventDays, 0, 0, 0);
                // With 0 days the period is 0 ms, so the Timer runs the purge once and does not
                // repeat it.
                timer = new Timer(PurgeLogEventsTimer, null, new TimeSpan(), TimeSpan.FromMilliseconds(Math.Min(period.TotalMilliseconds, uint.MaxValue - 1)));
            }
        }

        /// <summary>
        /// Timer callback; the state passed in is the null given when the timer was created, and it
        /// is ignored.
        /// </summary>
        private void PurgeLogEventsTimer(object state)
        {
            DeleteOldLogEventRecords();
        }

        /// <summary>
        /// Deletes LogEvent rows whose EventTime is before the cutoff of now minus
        /// purgeLogEventDays days. EventTime is the date text InsertLogEvent writes, which does not
        /// sort as text, so each row's time is read back and compared in code. For example, 30
        /// days deletes the rows written more than 30 days ago.
        /// </summary>
        public void DeleteOldLogEventRecords()
        {
            Android.Database.ICursor cursor = null;
            try
            {
                // The cutoff is taken in local time and converted to UTC for the compare. With 7
                // days, a row whose UTC time is 8 days before now falls before the cutoff and is
                // removed, while one from 6 days ago is kept.
                var limitTime = DateTime.Now;
                limitTime = limitTime.Subtract(new TimeSpan(purgeLogEventDays, 0, 0, 0));
                // IDs are gathered while the read cursor is open and deleted only afterwards, so
                // rows are not removed from the table the cursor is still walking.
                var oldIDs = new List<string>();

                cursor = databaseHelper.ReadableDatabase.Query("LogEvent", new string[] { "ID", "EventTime" }, null, null, null, null, null);
                while (cursor.MoveToNext())
                {
                    // The stored clock time is UTC; the offset after it is the device's when the
                    // row was written, not the time's own, so it is left out of the compare.
                    if (DateTimeOffset.TryParse(cursor.GetString(1), out var eventTime) && eventTime.DateTime < limitTime.ToUniversalTime())
                    {
                        // Only rows whose EventTime parses reach this point. Text that fails to
                        // parse is never collected, so those rows stay in the table.
                        oldIDs.Add(cursor.GetString(0));
                    }
                }
                foreach (var id in oldIDs)
                {
                    // Each ID is deleted with its own statement. An exception partway through ends
                    // the loop, leaving the earlier deletes done and the remaining rows in place.
                    databaseHelper.WritableDatabase.Delete("LogEvent", "ID = ?", new string[] { id });
                }
                // VACUUM rebuilds the database file to give back the space freed by the deletes;
                // it runs even when no row was old enough.
                databaseHelper.WritableDatabase.ExecSQL("vacuum");
            }
            catch (Exception) { }
            finally
            {
                // Closing in finally releases the cursor on both the normal path and the exception
                // path.
                if (cursor != null)
                    cursor.Close();
            }
        }

        public void InsertLogEvent(LogEvent logEvent)
        {
            var values = new Android.Content.ContentValues();
            // Built before the try, so an exception here, such as one from a null logEvent,
            // reaches the caller. The text is the UTC time in the current culture's default
            // format, then a space and the K specifier's offset of the device's current local
            // time, which is the form DeleteOldLogEventRecords parses.
            var timeFromStaticMethod = logEvent.EventTime.ToUniversalTime().ToString() + DateTime.Now.ToString(" %K");
            try
            {
                values.Put("Category", logEvent.Category);
                values.Put("EventTime", timeFromStaticMethod);
                values.Put("Level", logEvent.Level);
                values.Put("Message", logEvent.Message);
                values.Put("Source", logEvent.Source);

                // An insert error is swallowed, so the event is simply not stored and the caller
                // is not told.
                databaseHelper.WritableDatabase.Insert("LogEvent", null, values);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the settings parsed from the first row for the company. It returns null when
        /// there is no row, when the ConfigurationData column is missing, or when XElement.Parse or
        /// the CompanySettings constructor throws.
        /// </summary>
        public CompanySettings GetCompanyConfiguration(string company)
        {
            string[] projection = { "Company", "ConfigurationData" };
            string[] selectionArgs = { company };
            CompanySettings configuration = null;

            Android.Database.ICursor cursor = null;
            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("CompanyConfiguration", projection, "Company = ?", selectionArgs, null, null, null);
                if (cursor.MoveToNext())
                {
                    var columnIndex = cursor.GetColumnIndex("ConfigurationData");
                    if (columnIndex != -1)
                    {
                        configuration = new CompanySettings(XElement.Parse(cursor.GetString(columnIndex)));
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return configuration;
        }

        public void SaveCompanyConfiguration(string company, CompanySettings companySettings)
        {
            string[] projection = { "Company" };
            string[] selectionArgs = { company };
            var values = new Android.Content.ContentValues();
            Android.Database.ICursor cursor = null;

            try
            {
                var configurationData = companySettings.ToXML(out string errorMessage);
                // A non-blank error message from ToXML means nothing is written, and any existing
                // row for the company stays as it was.
                if (string.IsNullOrWhiteSpace(errorMessage))
                {
                    cursor = databaseHelper.ReadableDatabase.Query("CompanyConfiguration", projection, "Company = ?", selectionArgs, null, null, null);
                    // The cursor is used only for its row count. With two or more rows for the
                    // company, the update branch rewrites all of them.
                    if (cursor.Count == 0)
                    {
                        values.Put("Company", company);
                        values.Put("ConfigurationData", configurationData.ToString(SaveOptions.DisableFormatting));
                        databaseHelper.WritableDatabase.Insert("CompanyConfiguration", null, values);
                    }
                    else
                    {
                        values.Put("ConfigurationData", configurationData.ToString(SaveOptions.DisableFormatting));
                        databaseHelper.WritableDatabase.Update("CompanyConfiguration", values, "Company = ?", selectionArgs);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
        }

        /// <summary>
        /// Returns the AccountSettings from the first row matching both username and company, or
        /// null when there is no row or parsing fails.
        /// </summary>
        public AccountSettings GetUserConfigurationData(string company, string username)
        {
            string[] projection = { "ConfigurationData" };
            string selection = "Username = ? AND Company = ?";
            // The argument order must match the placeholders in selection: username first, then
            // company.
            string[] selectionArgs = { username, company };
            AccountSettings configuration = null;

            Android.Database.ICursor cursor = null;
            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("UserConfiguration", projection, selection, selectionArgs, null, null, null);
                if (cursor.MoveToNext())
                {
                    var columnIndex = cursor.GetColumnIndex("ConfigurationData");
                    if (columnIndex != -1)
                    {
                        configuration = new AccountSettings(XElement.Parse(cursor.GetString(columnIndex)));
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return configuration;
        }

        public void SaveUserConfiguration(string company, AccountSettings accountSettings)
        {
            string[] projection = { "Username", "Company" };
            string selection = "Username = ? AND Company = ?";
            string[] selectionArgs = { accountSettings.UserName, company };
            var values = new Android.Content.ContentValues();
            Android.Database.ICursor cursor = null;

            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("UserConfiguration", projection, selection, selectionArgs, null, null, null);
                if (cursor.Count == 0)
                {
                    // A new row starts with the unset values, 0 for the IDs and an empty group
                    // name, which the working-location getters treat as nothing chosen.
                    values.Put("Username", accountSettings.UserName);
                    values.Put("Company", company);
                    values.Put("ConfigurationData", accountSettings.ToXML().ToString(SaveOptions.DisableFormatting));
                    values.Put("WorkingLocation", 0);
                    values.Put("WorkingLocationGroup", "");
                    values.Put("DefaultLocation", 0);
                    databaseHelper.WritableDatabase.Insert("UserConfiguration", null, values);
                }
                else
                {
                    // An update replaces only ConfigurationData, so a saved working location,
                    // group and default survive a settings save. If the new XML no longer holds
                    // those IDs or names, the getters return null for them.
                    values.Put("ConfigurationData", accountSettings.ToXML().ToString(SaveOptions.DisableFormatting));
                    databaseHelper.WritableDatabase.Update("UserConfiguration", values, selection, selectionArgs);
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
        }

        /// <summary>
        /// Resolves the stored WorkingLocation ID against AvailableLocations in the same row's XML.
        /// For example, WorkingLocation 5 returns the first available location with InternalID 5,
        /// while 0, a negative ID, or an ID no longer in the list gives null.
        /// </summary>
        public Location GetUserWorkingLocation(string company, string username)
        {
            string[] projection = { "ConfigurationData", "WorkingLocation" };
            string selection = "Username = ? AND Company = ?";
            string[] selectionArgs = { username, company };
            Android.Database.ICursor cursor = null;
            AccountSettings config = null;
            Location location = null;

            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("UserConfiguration", projection, selection, selectionArgs, null, null, null);
                if (cursor.MoveToNext())
                {
                    var columnIndex = cursor.GetColumnIndex("WorkingLocation");
                    if (columnIndex != -1)
                    {
                        var internalID = cursor.GetInt(columnIndex);
                        if (internalID > 0)
                        {
                            columnIndex = cursor.GetColumnIndex("ConfigurationData");
                            if (columnIndex != -1)
                            {
                                config = new AccountSettings(XElement.Parse(cursor.GetString(columnIndex)));
                                location = config.AvailableLocations.FirstOrDefault(x => x.InternalID == internalID);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return location;
        }

        /// <summary>
        /// The stored group name is matched with case-sensitive string equality against
        /// AvailableLocationGroups in the row's XML. A blank or whitespace name means no group and
        /// returns null.
        /// </summary>
        public LocationGroup GetUserWorkingLocationGroup(string company, string username)
        {
            string[] projection = { "ConfigurationData", "WorkingLocationGroup" };
            string selection = "Username = ? AND Company = ?";
            string[] selectionArgs = { username, company };
            Android.Database.ICursor cursor = null;
            AccountSettings config = null;
            LocationGroup locationGroup = null;

            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("UserConfiguration", projection, selection, selectionArgs, null, null, null);
                if (cursor.MoveToNext())
                {
                    var columnIndex = cursor.GetColumnIndex("WorkingLocationGroup");
                    if (columnIndex != -1)
                    {
                        var groupName = cursor.GetString(columnIndex);
                        if (!string.IsNullOrWhiteSpace(groupName))
                        {
                            columnIndex = cursor.GetColumnIndex("ConfigurationData");
                            if (columnIndex != -1)
                            {
                                config = new AccountSettings(XElement.Parse(cursor.GetString(columnIndex)));
                                locationGroup = config.AvailableLocationGroups.FirstOrDefault(x => x.Name.Equals(groupName));
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return locationGroup;
        }

        /// <summary>
        /// A default location exists only inside the working group. It needs a non-blank group
        /// name, a group of that name in the XML, and a DefaultLocation ID above 0 that is found in
        /// that group's Locations; otherwise the result is null. Saving a single working location
        /// clears the group name, so this then returns null.
        /// </summary>
        public Location GetUserDefaultLocation(string company, string username)
        {
            string[] projection = { "ConfigurationData", "WorkingLocationGroup", "DefaultLocation" };
            string selection = "Username = ? AND Company = ?";
            string[] selectionArgs = { username, company };
            Android.Database.ICursor cursor = null;
            AccountSettings config = null;
            LocationGroup locationGroup = null;
            Location location = null;

            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("UserConfiguration", projection, selection, selectionArgs, null, null, null);
                if (cursor.MoveToNext())
                {
                    var columnIndex = cursor.GetColumnIndex("WorkingLocationGroup");
                    if (columnIndex != -1)
                    {
                        var groupName = cursor.GetString(columnIndex);
                        if (!string.IsNullOrWhiteSpace(groupName))
                        {
                            columnIndex = cursor.GetColumnIndex("ConfigurationData");
                            if (columnIndex != -1)
                            {
                                config = new AccountSettings(XElement.Parse(cursor.GetString(columnIndex)));
                                locationGroup = config.AvailableLocationGroups.FirstOrDefault(x => x.Name.Equals(groupName));
                                columnIndex = cursor.GetColumnIndex("DefaultLocation");
                                if (columnIndex != -1 && locationGroup != null)
                                {
                                    var internalID = cursor.GetInt(columnIndex);
                                    if (internalID > 0)
                                    {
                                        location = locationGroup.Locations.FirstOrDefault(x => x.InternalID == internalID);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return location;
        }

        /// <summary>
        /// Writes only when exactly one row exists for the user and company, so
        /// SaveUserConfiguration must have created the row first. With no row, nothing is saved.
        /// </summary>
        public void SaveWorkingLocationSettings(string company, string username, Location workingLocation, LocationGroup workingLocationGroup, Location defaultLocation)
        {
            string[] projection = { "Username", "Company" };
            string selection = "Username = ? AND Company = ?";
            string[] selectionArgs = { username, company };
            var values = new Android.Content.ContentValues();
            Android.Database.ICursor cursor = null;

            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("UserConfiguration", projection, selection, selectionArgs, null, null, null);
                if (cursor.Count == 1)
                {
                    // The cases are checked in order and only one runs: a single location wins
                    // over a group, and each branch resets the columns of the other choice.
                    if (workingLocation != null)
                    {
                        values.Put("WorkingLocation", workingLocation.InternalID);
                        values.Put("WorkingLocationGroup", "");
                        values.Put("DefaultLocation", 0);
                        databaseHelper.WritableDatabase.Update("UserConfiguration", values, selection, selectionArgs);
                    }
                    else if (workingLocationGroup != null)
                    {
                        values.Put("WorkingLocation", 0);
                        values.Put("WorkingLocationGroup", workingLocationGroup.Name);
                        // Without a defaultLocation, the DefaultLocation column is left out of the
                        // update and keeps its previous value.
                        if (defaultLocation != null)
                        {
                            values.Put("DefaultLocation", defaultLocation.InternalID);
                        }
                        databaseHelper.WritableDatabase.Update("UserConfiguration", values, selection, selectionArgs);
                    }
                    else
                    {
                        // Neither a location nor a group was given, so all three columns go back
                        // to their unset values.
                        values.Put("WorkingLocation", 0);
                        values.Put("WorkingLocationGroup", "");
                        values.Put("DefaultLocation", 0);
                        databaseHelper.WritableDatabase.Update("UserConfiguration", values, selection, selectionArgs);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
        }

        /// <summary>
        /// Parses every stored page definition in the order the query returns them. An empty table
        /// gives an empty list. A row that fails to parse ends the loop, and the pages parsed
        /// before it are returned.
        /// </summary>
        public List<CustomPageLayout> GetCustomPageLayouts()
        {
            string[] projection = { "PageDefinition" };
            var pages = new List<CustomPageLayout>();

            Android.Database.ICursor cursor = null;
            try
            {
                cursor = databaseHelper.ReadableDatabase.Query("CustomPageDefinition", projection, null, null, null, null, null);
                while (cursor.MoveToNext())
                {
                    var columnIndex = cursor.GetColumnIndex("PageDefinition");
                    if (columnIndex != -1)
                    {
                        pages.Add(new CustomPageLayout(XElement.Parse(cursor.GetString(columnIndex))));
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null)
                    cursor.Close();
            }
            return pages;
        }

        /// <summary>
        /// Upserts by customPage.Name, storing the page as unformatted XML.
        /// </summary>
        public void SaveCustomPageLayout(CustomPageLayout customPage)
        {
            string[] projection = { "PageName" };
            var values = new Android.Content.ContentValues();
            Android.Database.ICursor cursor = null;

            try
            {
                string[] selectionArgs = { customPage.Name };
                cursor = databaseHelper.ReadableDatabase.Query("CustomPageDefinition", projection, "PageName = ?", selectionArgs, null, null, null);
                if (cursor.Count == 0)
                {
                    values.Put("PageName", customPage.Name);
                    values.Put("PageDefinition", customPage.ToXML().ToString(SaveOptions.DisableFormatting));
                    databaseHelper.WritableDatabase.Insert("CustomPageDefinition", null, values);
                }
                else
                {
                    values.Put("PageDefinition", customPage.ToXML().ToString(SaveOptions.DisableFormatting));
                    databaseHelper.WritableDatabase.Update("CustomPageDefinition", values, "PageName = ?", selectionArgs);
                }
                // The cursor is closed here on success, and the IsClosed check in finally then
                // avoids closing it a second time.
                cursor.Close();
            }
            catch (Exception) { }
            finally
            {
                if (cursor != null && !cursor.IsClosed)
                    cursor.Close();
            }
        }

        /// <summary>
        /// Deletes the rows with that page name, which does nothing when there are none, then
        /// vacuums to reclaim space. Errors are swallowed.
        /// </summary>
        public void DeleteCustomPageLayout(string pageName)
        {
            try
            {
                databaseHelper.WritableDatabase.Delete("CustomPageDefinition", "PageName = ?", new string[] { pageName });
                databaseHelper.WritableDatabase.ExecSQL("vacuum");
            }
            catch (Exception) { }
        }
    }
}
