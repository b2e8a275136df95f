using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Models;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    /// <summary>
    /// A missing key never fails: GetString returns the key itself, so an untranslated key shows up
    /// raw on screen. Missing keys are added unless doNotAdd is true, so pass true for colors and
    /// fonts. Example: PromptString("Prompt-&gt;SimplePrompt.Title") gives "Title?".
    /// FormatMinutes(90) gives "1:30".
    /// </summary>
    public interface ILocalizationService
    {
        /// <summary>
        /// InitDictionary loads the translations and ClearDictionary empties them. Lookups between
        /// the two calls fall back to returning the key.
        /// </summary>
        void InitDictionary();
        void ClearDictionary();

        /// <summary>
        /// True if the key looks like a translation key
        /// </summary>
        bool IsResourceId(string key);

        string GetCultureInfo();
        DateTime GetLocaleTimeStamp(); // the DateTime of the .resx file.

        /// <summary>
        /// Returns the key if the key does not exist in the translation dictionary. 
        /// DoNotAdd prevents adding non-existent entries. Pass doNotAdd=true for
        /// non-text resources (like colors, fonts).
        /// </summary>
        /// <param name="translationKey">the key to a string</param>
        /// <param name="doNotAdd"></param>
        /// <returns></returns>
        string GetString(string translationKey, bool doNotAdd = false);

        /// <summary>
        /// Get a prompt text with ?
        /// translationKey can be of the form key:mode1:mode2 to select the first non-empty field.
        /// Prompt->SimplePrompt.Title ==> "Title?"
        /// </summary>
        /// <param name="translationKey">base key</param>
        /// <param name="isRaw">just clip off modes</param>
        /// <returns></returns>
        string PromptString(string translationKey, bool isRaw = false);

        /// <summary>
        /// Get a string associated with an enum. Each enum type should have a E.[name],
        /// V.[name], T.[name], L.[name] string conventions where [name] is the type name.
        /// For example: E.TimeUnits.Days, T.TimeUnits, V.TimeUnits, etc.
        /// </summary>
        /// <param name="enumVal"></param>
        /// <returns></returns>
        string GetEnumString<T>(T enumVal) where T : struct;

        /// <summary>
        /// This is the non-generic form, for when the enum type is only known at runtime. enumObj
        /// should be a value of that type.
        /// </summary>
        string GetEnumString(Type type, object enumObj);

        /// <summary>
        /// string.Format with optional uoms and/or key lookup:
        /// uom[1]
        /// uoms[1][2][4]
        /// {0:key}
        /// {0:key}{1:key}{2:uom[1]}
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        string Format(string format, params object[] args);

        /// <summary>
        /// string.Format with optional uoms and key lookup on every element.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        string FormatAll(string format, params object[] args);

        /// <summary>
        /// Gets a date format string associated with the key
        /// </summary>
        /// <param name="formatKey"></param>
        /// <returns></returns>
        string DateFormat(string formatKey);

        /// <summary>
        /// showYear false leaves out the year, as it does in FormatShortDateTime.
        /// </summary>
        string FormatDate(DateTime dt, bool showYear = true);

        /// <summary>
        /// Returns mins as string with h:mm format
        /// </summary>
        /// <param name="mins"></param>
        /// <returns></returns>
        string FormatMinutes(int mins);

        /// <summary>
        /// Localized fmt for time string based on dt. hh:mm:ss format.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="showSeconds">legacy case, else, defaults to sec format in user profile</param>
        /// <returns></returns>
        string FormatTime(DateTime dt, bool showSeconds = false);

        /// <summary>
        /// Localized fmt for date/time string based on dt. M/d/yy h:mm:ss format.
        /// This is someone convoluted because there are two specific contracts.
        /// Either provide the date format key, or set emptyIfInvalid
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="rscName">optional named resource</param>
        /// <param name="showSeconds">legacy case, else, defaults to sec format in user profile</param>
        /// <param name="emptyIfInvalid">legacy case, else, defaults to date format / time format in user profile</param>
        /// <returns></returns>
        string FormatTime(DateTime dt, string rscName, bool showSeconds = false, bool emptyIfInvalid = false);

        /// <summary>
        /// Formats a date and time as "Ddd M/d/yy h:mm:ss a" (user preferences)
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="showYear"></param>
        /// <param name="showSeconds"></param>
        /// <returns></returns>
        string FormatShortDateTime(DateTime dt, bool showYear = true, bool showSeconds = true);

        /// <summary>
        /// Expects a {0} placeholder. Appends the resource text, including count
        /// </summary>
        /// <param name="formatRscId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        string FormatCount(string formatRscId, int value);

        /// <summary>
        /// Returns a string with commas and/or end string. Handles 1, 2, 3 etc. elements.
        /// Normally the end string is "and", but can be localized with RightEndString
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        string FormatList(List<string> list);

        /// <summary>
        /// These four manage the stored resources as a unit: create the file, read it as a
        /// ResourceDictionary, write an updated one back, or remove it.
        /// </summary>
        void CreateResourceFile();
        ResourceDictionary ReadResources();
        void UpdateResources(ResourceDictionary content);
        void RemoveResources();
    }
}
