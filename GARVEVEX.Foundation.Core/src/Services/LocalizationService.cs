using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.Xml;
using Serilog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GARVEVEX.Foundation.Core.Services
{
	/// <summary>
	/// Looks up strings first in an in-memory cache, then falls back to the registered
	/// ILocalizationDictionary sources. All access to the cache is guarded by localizationsLock.
	/// </summary>
	public class LocalizationService : ILocalizationService
	{
		protected Dictionary<string, string> StringsDictionary { get; set; }

		private object localizationsLock = new object();

		private const string RESOURCE_FILE_NAME = "Resources.xml";
		private const string DEFAULT_RESOURCES_PATH = "Resources";

		private const string RESOURCES_DIR_NAME = "Resources";
		private const string RESOURCES_FILE_NAME = "DefaultResources.xml";




		[Preserve]
		public LocalizationService()
		{
            StringsDictionary = new Dictionary<string, string>();
        }

        public void ClearDictionary()
        {
            lock  (localizationsLock)
            {
                StringsDictionary?.Clear();
            }
        }

		public void InitDictionary()
		{
			ResourceDictionary resourcesFile = ReadResources();
			if (resourcesFile?.Entries != null && resourcesFile.Entries.Any())
			{
				lock(localizationsLock)
				{
					// The cache is cleared even when the file's language gets rejected below,
					// which leaves the cache empty.
					StringsDictionary.Clear();

					// Only populate the resources from the file if they are in the selected language
					if (UseResourceData(resourcesFile.Language))
					{
						resourcesFile.Entries.ForEach(res =>
						{
							if (string.IsNullOrEmpty(res.ID))
							{
								Logger?.Warning($"Missing resource ID, Value: '{(!string.IsNullOrEmpty(res.Value) ? res.Value : "-")}'");
								return;
							}

							if (string.IsNullOrEmpty(res.Value))
							{
								Logger?.Warning($"Missing resource Value, ID: '{res.ID}'");
								return;
							}

							// Only values whose '{' and '}' counts balance are loaded. Add throws
							// on a duplicate ID, and that aborts the rest of the load.
							if (HasStringSameNumberOfBrackets(res.Value))
							{
								StringsDictionary.Add(res.ID, res.Value);
							}
							else
							{
								Logger?.Debug($"String has incorrect format, skipping: {res.ID} -> {res.Value}");
								return;
							}
						});
					}
				}
			}
		}

		/// <summary>
		/// Identifies if the specified key is a valid resource string identifier.
		/// </summary>
		/// <param name="key">The key to check.</param>
		/// <returns><c>true</c> if this is a valid resource string identifier</returns>
		public bool IsResourceId(string key)
		{
			return !string.IsNullOrEmpty(this.LookupString(key));
		}





		/// <summary>
		/// The file is accepted when its language matches the current culture exactly, or when the
		/// device is not set to an "en" culture. For example, file "fr-FR" on a "de-DE" device is
		/// loaded, while on "en-GB" it is ignored.
		/// </summary>
		private bool UseResourceData(string language)
		{
			language = language?.ToLower();
			string currentCulture = GetCultureInfo()?.ToLower() ?? "";

			if (currentCulture == language)
			{
				Logger?.Information($"Loading {language} resources");
				return true;
			}
			else if (!currentCulture.StartsWith("en"))
			{
				Logger?.Information($"Loading {language} resources; device is set to {currentCulture}");
				return true;
			}
			else
			{
				Logger?.Information($"Ignoring {language} resources; device is set to {currentCulture}");
				return false;
			}
		}





		/// <summary>
		/// Gets the device's current culture info
		/// </summary>
		/// <returns>The current culture info for the device</returns>
		public string GetCultureInfo()
		{
			return CultureInfo.CurrentCulture.ToString();
		}

		/// <summary>
		/// Reads the time stamp for the localization keys.
		/// </summary>
		/// <returns>Gets the timestamp for the last time the localization keys were updated. Returns min date if not found.</returns>
		public DateTime GetLocaleTimeStamp()
		{
			ResourceDictionary localeDictionary = ReadResources();
			if (localeDictionary != null && !string.IsNullOrEmpty(localeDictionary.TStamp))
			{
				// The stamp is parsed with the current culture, and a malformed value throws.
				return DateTime.Parse(localeDictionary.TStamp);
			}

			DateTime dtmStartUp = DateTime.MinValue;
			// With no stamp this returns a fixed value of 01:01 on DateTime.MinValue.
			return dtmStartUp.AddHours(1).AddMinutes(1);
		}

		/// <summary>
		/// Returns the date format from the resource string that matches DateTime.Now
		/// </summary>
		/// <param name="formatKey">The resource name of the date format string.</param>
		/// <returns>The string date format to parse with DateTime.ParseExact().</returns>
		public string DateFormat(string formatKey)
		{
			var format = GetString(formatKey);
			try
			{
				DateTime dtm;
				// The format is kept only if a round trip of the current time through it parses
				// back. Otherwise, or if it throws, the fixed ISO-like format is used.
				if (DateTime.TryParseExact(DateTime.Now.ToString(format), format, null, DateTimeStyles.None, out dtm))
				{
					return format;
				}
			}
			catch (Exception) { }

			// Fall back to a default format
			return "yyyy-MM-ddTHH:mm";
		}

		/// <summary>
		/// Gets the translated <see cref="System.String" /> for the specified translation key.
		/// </summary>
		/// <param name="translationKey">The translation key.</param>
		/// <param name="doNotAdd">Don't add</param>
		/// <returns>Returns the translated <see cref="System.String" /> if able to find a translated phrase, else translation key</returns>
		[Preserve]
		public string GetString(string translationKey, bool doNotAdd = false)
		{
			// With doNotAdd, a missing key is not cached, but the key itself is still returned.
			return GetString(translationKey, doNotAdd ? null : translationKey);
		}

		/// <summary>
		/// Gets the translated <see cref="String" /> for the specified enum object.
		/// </summary>
		/// <param name="enumObj">The enumeration object to get the translation key for.</param>
		/// <returns>The translated <see cref="String" /> if able to find a translated phrase else null</returns>
		public string GetEnumString<T>(T enumObj) where T : struct
		{
			return GetEnumString(typeof(T), enumObj);
		}

		/// <summary>
		/// Gets the translated <see cref="String" /> for the specified enum type and value.
		/// </summary>
		/// <param name="type">The enum type.</param>
		/// <param name="value">The enum value.</param>
		/// <returns>The translated <see cref="String" /> if able to find a translated phrase else null</returns>
		public string GetEnumString(Type type, object value)
		{
			return GetString($"{type.Name}_{value}");
		}

		/// <summary>
		/// A null defaultValue means misses are never cached. Found or defaulted values are added
		/// to the cache, so later dictionary changes are not seen until ClearDictionary or
		/// InitDictionary runs.
		/// </summary>
		private string GetString(string translationKey, string defaultValue)
		{
			if (string.IsNullOrEmpty(translationKey))
				return "";

			string translatedString = null;
			lock (localizationsLock)
			{
				if (!StringsDictionary.TryGetValue(translationKey, out translatedString))
				{
					// If we didn't find it in the local cache then try checking in our resources. If it still returns null then
					// our fallback should be the translation key we'll return
					translatedString = LookupString(translationKey).StringOrDefault(defaultValue);
					if (translatedString != null)
					{
						// Cache the lookup for next time
						StringsDictionary.Add(translationKey, translatedString);
					}
					else
					{
						translatedString = translationKey;
					}
				}
			}

			return translatedString;
		}

		// Clean resource strings make sure we can have proper string formatting
		private bool HasStringSameNumberOfBrackets(string str)
		{
			// Counts only the totals, not nesting, so "}{" also passes as balanced.
			int count = 0;
			for (int i = 0; i < str.Length; i++)
			{
				switch (str[i])
				{
					case '{':
						count--;
						break;
					case '}':
						count++;
						break;
				}
			}

			return count == 0;
		}

		/// <summary>
		/// Looks up the string in the registered localization dictionaries
		/// </summary>
		/// <param name="translationKey">The translation key.</param>
		/// <returns>The translation, or null if none was found</returns>
		private string LookupString(string translationKey)
		{
			var dicts = Resolver.ResolveAll<ILocalizationDictionary>();

			// take the last dictionary that has a non-empty value for the key
			var translation = dicts.Select(s => s.GetString(translationKey)).LastOrDefault(s => !string.IsNullOrEmpty(s));

			return translation;
		}


		/// <summary>
		/// Get a string representation of the format string stored in resources
		/// </summary>
		private string PromptFormat { get; set; }

		/// <summary>
		/// The text before the {0} in the ToPrompt(), use this to strip off the prompt from the results
		/// </summary>
		private string PromptPrefix { get; set; }

		/// <summary>
		/// The text after the {0} in the ToPrompt(), use this to strip off the prompt from the results
		/// </summary>
		private string PromptSuffix { get; set; }

		/// <summary>
		/// Format a resource string with a colon and have the current culture to handle displaying it in the correct place.
		/// This function is used for text fields with a label to the right of a text field, e.g. "First Name: _____"
		/// For labels to the left of text fields, use "@string/var_FirstName_Prompt" for the format.
		/// </summary>
		/// <param name="translationKey">
		/// The key to translate or to format
		/// </param>
		/// <param name="isRaw">
		/// True: The string is preformatted before calling this function.  We just want to place the prompt.
		/// False: We need to get the format string from resources first.  We'll then place the prompt.
		/// </param>
		/// <returns>
		/// The string for the translation key plus a colon and correct placement depending upon the current culture.
		/// We'll never produce invalid results.  If we have problem producing a valid prompt, we will just return the translation key.
		/// </returns>
		public string PromptString(string translationKey, bool isRaw = false)
		{
			string result;

			if (isRaw)
			{
				result = ToPrompt(translationKey);
			}
			else
			{
				result = ToPrompt(GetString(translationKey, false));
			}

			return result;
		}

		/// <summary>
		/// Takes a string and returns the string with a colon at the end where it belongs.  In some cultures, the
		/// colon goes at the beginning.  This method keeps us from having to worry about that.
		/// </summary>
		/// <param name="text">String we will put a prompt on.</param>
		/// <returns>String with the prompt on it.  A string is always returned.</returns>
		private string ToPrompt(string text)
		{
			string prompt;

			// first-time initializations
			if (PromptFormat == null)
			{
				// Computed once and cached. With the default "{0}:" the prefix is "" and the
				// suffix is ":".
				PromptFormat = GetString("Common_PromptFormat", "{0}:");
				string[] Parts = PromptFormat.Split(new string[] { "{0}" }, StringSplitOptions.None);
				PromptPrefix = Parts.FirstOrDefault();
				PromptSuffix = Parts.LastOrDefault();
			}

			if (text == null)
			{
				prompt = string.Empty;
			}
			else
			{
				// Text that already carries the prefix and suffix is returned unchanged, so the
				// prompt is never added twice.
				if (text.StartsWith(PromptPrefix) && text.EndsWith(PromptSuffix))
				{
					prompt = text;
				}
				else
				{
					prompt = Format(PromptFormat, text);
				}
			}

			return prompt;
		}

		/// <summary>
		/// Formats a string using the format specified in the resource value.
		/// If a resource does not exist for the format, the format parameter is tested using the string.format method.
		/// </summary>
		/// <param name="format">
		/// Contains either the resource key of the format to translate or a plain string for string.format.
		/// </param>
		/// <param name="args">An array of object arguments to replace with any format markers {0},{1} etc..</param>
		/// <returns>The formatted translated string</returns>
		public string Format(string format, params object[] args)
		{
			if (string.IsNullOrEmpty(format))
			{
				return "";
			}

			// A resource format is used if one is found; otherwise the key itself is treated as a
			// format string, and a single int argument goes through plural lookup.
			var formatValue = GetString(format, null);
			if (formatValue != format || IsResourceId(format))
			{
				if (args == null || args.Length == 0)
				{
					return formatValue;
				}

				return GetFormatedString(formatValue, args);
			}

			// Check if it is a plural format
			if (args != null && args.Length == 1 && args[0] is int intArg)
			{
				return FormatCount(format, intArg);
			}

			return GetFormatedString(format, args);
		}

		private string GetFormatedString(string format, params object[] args)
		{
			try
			{
				// Invalid formats return the format text unformatted instead of throwing.
				return string.Format(format, args);
			}
			catch
			{
				Logger?.Warning($"String format is invalid: {format}");
				return format;
			}
		}

		/// <summary>
		/// Formats a string using the format specified in the resource value and optionally translating the parameters if necessary
		/// </summary>
		/// <param name="format">RscId of the string to translate.</param>
		/// <param name="args">An array of object arguments to replace with any format markers {0},{1} etc..</param>
		/// <returns>The formatted translated string</returns>
		public string FormatAll(string format, params object[] args)
		{
			var formatString = GetString(format, false);

			if (args == null || args.Length == 0)
			{
				return formatString;
			}

			if (args.Length == 1)
			{
				// Unlike Format, this uses string.Format directly, so a malformed format throws.
				// String arguments are translated as resource keys first.
				return string.Format(formatString, FormatObj(args[0]));
			}

			var formattedArgs = new List<object>();
			foreach (var arg in args)
			{
				formattedArgs.Add(FormatObj(arg));
			}

			return string.Format(formatString, formattedArgs.ToArray());
		}

		public string FormatCount(string formatRscId, int count)
		{
			// Looks up "<id>1" for a count of 1 and "<id>2" for any other count, including 0. For
			// example, "Common_Minutes" with 5 uses "Common_Minutes2", then falls back to the
			// plain id.
			var stringValue = GetString(formatRscId + (count == 1 ? "1" : "2"), false);
			if (string.IsNullOrEmpty(stringValue) || stringValue == formatRscId + (count == 1 ? "1" : "2"))
			{
				stringValue = GetString(formatRscId, false);
			}

			if (string.IsNullOrEmpty(stringValue))
			{
				return count.ToString();
			}

			return string.Format(stringValue, count);
		}

		private object FormatObj(Object obj)
		{
			if (obj != null && obj.GetType() == typeof(String))
			{
				var actualString = (string)obj;
				if (actualString.Length > 0)
				{
					return GetString(actualString, false);
				}
			}

			return obj;
		}

		/// <summary>
		/// Formats the date.
		/// </summary>
		/// <param name="dt">The date object to format.</param>
		/// <param name="showYear">if set to <c>true</c> show year.</param>
		/// <returns>The formated date time string.</returns>
		public string FormatDate(DateTime dt, bool showYear = true)
		{
			if (dt.IsValidDateTime())
			{
				if (showYear)
				{
					return dt.ToString(this.GetString("Common_DateFormat"));
				}

				return dt.ToString(this.GetString("Common_DateFormatNoYear"));
			}

			return GetString("Common_NotApplicable");
		}

		/// <summary>
		/// Formats the time.
		/// </summary>
		/// <param name="dt">The date object whose time should be formatted.</param>
		/// <param name="showSeconds">Whether to show the seconds or not.</param>
		/// <returns>A formatted string representing the time portion of the <see cref="DateTime"/> parameter.</returns>
		public string FormatTime(DateTime dt, bool showSeconds = false)
		{
			if (dt.IsValidDateTime())
			{
				var format = CultureInfo.CurrentCulture.DateTimeFormat;
				if (showSeconds)
				{
					return dt.ToString(format.LongTimePattern);
				}
				return dt.ToString(format.ShortTimePattern);
			}

			return GetString("Common_NotApplicable");
		}

		/// <summary>
		/// Format a minutes count with pluralization, or N/A if zero minutes
		/// </summary>
		/// <param name="mins">
		/// # minutes
		/// </param>
		/// <returns>
		/// String with pluralization or N/A
		/// </returns>
		public string FormatMinutes(int mins)
		{
			// Format the minutes
			if (mins > 0)
			{
				return Format("Common_Minutes", mins);
			}

			// Default to NA for anything else
			return GetString("Common_NotApplicable");
		}

		/// <summary>
		/// Formats the time to get the correct string.
		/// </summary>
		/// <param name="dt">The date represent time.</param>
		/// <param name="rscName">Name of the resource.</param>
		/// <param name="showSeconds">Set to true to show seconds</param>
		/// <param name="emptyIfInvalid">If we should return an empty string if dt fails validation</param>
		/// <returns>A string with the formated time.</returns>
		public string FormatTime(DateTime dt, string rscName, bool showSeconds = false, bool emptyIfInvalid = false)
		{
			if (emptyIfInvalid && !dt.IsValidDateTime())
				return string.Empty;

			return Format(rscName, this.FormatTime(dt, showSeconds));
		}

		/// <summary>
		/// Formats the short date with time.
		/// </summary>
		/// <param name="dt">Date time object.</param>
        /// <param name="showYear">Whether to show the year or not.</param>
		/// <param name="showSeconds">Set to true to show seconds</param>
		/// <returns>Formatted date time string.</returns>
		public string FormatShortDateTime(DateTime dt, bool showYear = true, bool showSeconds = true)
		{
			if (dt.IsValidDateTime())
			{
				var dateString = this.FormatDate(dt, showYear);
				var timeString = this.FormatTime(dt, showSeconds);
				return Format("Common_DatePlusTimeFormat", dateString, timeString);
			}

			return GetString("Common_NotApplicable");
		}

		/// <summary>
		/// Takes a list of strings [ e.g. [0] = "Ice, [1] = "Ice machine" ] and returns
		/// a formatted string such as "Ice and Ice machine".  Supports the comma delimiter
		/// required by several languages.
		/// </summary>
		/// <param name="list">
		/// List of strings to combine
		/// </param>
		/// <returns>
		/// Formatted string e.g. "Ice and Ice machine"
		/// </returns>
		public string FormatList(List<string> list)
		{
			if (list != null && list.Count > 0)
			{
				return string.Join(this.GetString("Common_ListSeparator"), list);
			}

			return string.Empty;
		}

		public void WriteDefaultResources(ResourceDictionary content)
		{
			// Writes under the public "Resources" folder, while ReadResources reads from private
			// storage, so this file is not what InitDictionary loads.
			var fileMgr = new XmlFileManager<ResourceDictionary>(this.FileService.GetPublicPath(RESOURCES_DIR_NAME), RESOURCE_FILE_NAME);
			fileMgr.Write(content);
		}

		public void UpdateResources(ResourceDictionary content)
		{
			var fileMgr = this.GetPrivateResourceFileMgr();
			fileMgr.Write(content);

			// Reloads the cache right away so the new file takes effect.
			this.InitDictionary();
		}

		public ResourceDictionary ReadResources()
		{
			var fileMgr = this.GetPrivateResourceFileMgr();
			if(fileMgr.TryRead(out ResourceDictionary dictionary))
			{
				return dictionary;
			}

			return null;
		}

		public void RemoveResources()
		{
			var fileMgr = this.GetPrivateResourceFileMgr();
			fileMgr.Remove();
		}

		protected XmlFileManager<ResourceDictionary> GetPrivateResourceFileMgr()
		{
			return new XmlFileManager<ResourceDictionary>(this.FileService.GetPrivatePath(), RESOURCE_FILE_NAME);
		}










		/// <summary>
		/// Creates the resource XML file from the all the available string resources.
		/// </summary>
		public void CreateResourceFile()
		{
			var targetContent = new ResourceDictionary
			{
				Language = GetCultureInfo(),
				TStamp = DateTimeUtil.UtcNowString(),
				Entries = new List<ResourceEntry>()
			};

			// Collect the entries from all the 'localization sources'
			Dictionary<string, string> entries = new Dictionary<string, string>();
			Resolver.ResolveAll<ILocalizationDictionary>().ForEach((source) =>
			{
				foreach (var pair in source.getAllResources())
				{
					// Later sources overwrite earlier ones for the same key, the same precedence
					// LookupString uses.
					entries[pair.Key] = pair.Value;
				}
			});

			// Populate the entries in the sorted entries array.
			targetContent.Entries.AddRange(
				entries.Select(pair => new ResourceEntry
				{
					ID = pair.Key,
					Value = pair.Value,
					SuggestedLength = pair.Value.Length.ToString(),
				}));

			// Sorted by ID ignoring case, so the written file has a stable order.
			targetContent.Entries.Sort((a, b) => string.Compare(a.ID, b.ID, true));

			var xmlFileManager = new XmlFileManager<ResourceDictionary>(this.FileService.GetPublicPath(RESOURCES_DIR_NAME), RESOURCES_FILE_NAME);
			xmlFileManager.Write(targetContent, true);
		}

		private IFileService FileService => Resolver.Resolve<IFileService>();
		private ILoggerService Logger => Resolver.Resolve<ILoggerService>();
	}
}
