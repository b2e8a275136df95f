/*
 * Serves a fixed table of strings by key. GetString gives the value, or null on a miss or a null
 * key, and getAllResources hands out the whole table. The table is static and is only read after
 * it is built, so every instance shares the same entries.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Core.Resx
{
    /// <summary>
    /// The Foundation's own strings (English). CoreRegistrar registers it first, so an app's
    /// dictionaries registered after it override any of these keys.
    /// </summary>
    public class CommonDictionary : ILocalizationDictionary
    {
        /// <summary>
        /// Lookup is ordinal and case-sensitive, since the default comparer is used, so "common_ok"
        /// misses. Values with {0} or {1} are format strings: ABSS_ConnectionLost formatted with
        /// "Scanner1" gives "Connection to Scanner1 lost".
        /// </summary>
        private static readonly Dictionary<string, string> Resources = new Dictionary<string, string>
        {
            { "Common_AppName", "Application" },
            { "Common_OK", "OK" },
            { "Common_Cancel", "Cancel" },
            { "Common_Yes", "Yes" },
            { "Common_No", "No" },
            { "Common_NotApplicable", "N/A" },
            { "Common_PromptFormat", "{0}:" },
            { "Common_ListSeparator", ", " },
            { "Common_DateFormat", "M/d/yy" },
            { "Common_DateFormatNoYear", "M/d" },
            { "Common_DatePlusTimeFormat", "{0} {1}" },
            { "Common_Minutes1", "{0} minute" },
            { "Common_Minutes2", "{0} minutes" },
            { "Common_FileNotFound", "File not found" },
            { "Dialog_ErrorTitle", "Error" },
            { "Dialog_WarningTitle", "Warning" },
            { "Dialog_ConfirmationTitle", "Confirm" },
            { "Dialog_OptionTitle", "Options" },
            { "Dialog_PopupListTitle", "Select" },
            { "Crash_SendReportPrompt", "The app closed unexpectedly. Send a crash report?" },
            { "Crash_Send", "Send" },
            { "Crash_SendAlways", "Always send" },
            { "Crash_DontSend", "Don't send" },
            { "ABSS_NoDevice", "No Bluetooth scanner selected" },
            { "ABSS_NotInitialized", "Bluetooth scanner not initialized" },
            { "ABSS_Disconnect", "Bluetooth scanner disconnected" },
            { "ABSS_ConnectionLost", "Connection to {0} lost" },
            { "ABSS_Connected", "Connected to {0}" },
            { "ABSS_Connecting", "Connecting to {0}" },
            { "ABSS_Error", "Error connecting to {0}" },
        };

        /// <summary>
        /// Returns null for an unknown key, so the lookup moves on to the other dictionaries.
        /// </summary>
        public string GetString(string key)
        {
            // The null check comes first because TryGetValue throws on a null key; with it,
            // GetString(null) returns null like an unknown key.
            return key != null && Resources.TryGetValue(key, out var value) ? value : null;
        }

        public Dictionary<string, string> getAllResources()
        {
            // A copy, so a caller that adds or removes entries leaves the shared static table
            // unchanged.
            return new Dictionary<string, string>(Resources);
        }
    }
}
