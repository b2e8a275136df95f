using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Core.UnityExt;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// Parse text description
    /// </summary>
    public class HyperlinkMarkdownParser
    {
        /// <summary>
        /// Named capture groups: replace is the whole fragment, title is the bracket text, and link
        /// is the text in parentheses.
        /// </summary>
        protected static readonly string Group1 = "replace";
        protected static readonly string Group2 = "title";
        protected static readonly string Group3 = "link";
        protected static readonly string Group4 = "property";

        protected static readonly string DeviceStorage = "d_storage";
        protected static readonly string SDCardStorage = "e_storage";

        /// <summary>
        /// Lazy quantifiers stop each match at the nearest ']' and ')', so several links on one
        /// line match separately; the title may begin with '@'. Example: in "Call [us](tel:+1
        /// 555)", replace is "[us](tel:+1 555)", title is "us" and link is "tel:+1 555".
        /// </summary>
        protected static readonly Regex MarkdownRegex = new Regex($@"(?<{Group1}>\[(?<{Group2}>\@?.+?)\]\((?<{Group3}>(.+?))\))");
        protected const string PnumPrefix = "tel:";

        public static HyperlinkInfo Match(string toParse, bool isHyperlink = true)
        {
            // Starts as a hyperlink; it is cleared only for empty input, and text with no match
            // returns a separate non-hyperlink instance.
            var info = new HyperlinkInfo(true);

            if (!string.IsNullOrEmpty(toParse))
            {
                var links = MarkdownRegex.Matches(toParse);

                if (links.Count == 0)
                {
                    return new HyperlinkInfo(false);
                }
                try
                {
                    foreach (Match match in links)
                    {
                        var link = match.Groups[Group3].Value;
                        // When isHyperlink is false, no fragment is replaced, yet the result still
                        // has IsHyperlink true and Context equal to the input.
                        if (IsLinkValid(link) & isHyperlink)
                        {
                            var replace = match.Groups[Group1].Value;
                            var title = match.Groups[Group2].Value;
                            // start is looked up in the text as already rewritten by earlier
                            // matches, so spans index into the final Context. Example: in
                            // "[a](x.com) and [b](y.com)", the first pass gives "a and [b](y.com)"
                            // with span (0,1), and the second gives "a and b" with span (6,1).
                            var start = toParse.IndexOf(replace);

                            toParse = toParse.Replace(replace, title);
                            info.AddSpan(BuildHTML(link), start, title.Length);
                        }
                    }
                    info.Context = toParse;
                }
                catch
                {
                    // Any exception here throws away the partial spans and rewritten text, and a
                    // non-hyperlink result is returned.
                    Resolver.Resolve<ILoggerService>().Warning($"Failed to create hyperlink from {toParse}");
                    return new HyperlinkInfo(false);
                }
            }
            else
            {
                // Null or empty input gives a non-hyperlink result with no Context set.
                info.IsHyperlink = false;
            }


            return info;
        }

        private static bool IsLinkValid(string link)
        {
            // A link is valid when a "tel:" link keeps at least one '+' or digit, or when
            // ParseWebsite accepts it; for file links, acceptance depends on the file service
            // finding the image.
            return !string.IsNullOrEmpty(ParsePhoneNumber(link)) || ParseWebsite(link).isValid;
        }

        private static string ParsePhoneNumber(string toParse)
        {
            // The prefix check ignores case, and only '+' and digits are kept. For example,
            // "tel:+1 (555) 01" gives "+155501", while a bare "tel:" gives "" and is not treated
            // as a phone number.
            if (toParse.ToLower().StartsWith(PnumPrefix))
            {
                StringBuilder builder = new StringBuilder();
                foreach (char character in toParse)
                {
                    if (character == '+' || char.IsNumber(character))
                    {
                        builder.Append(character);
                    }
                }
                return builder.ToString();
            }
            return string.Empty;
        }

        private static (bool isValid, string result) ParseWebsite(string toParse)
        {

            string link = toParse;
            if (link.ToLower().StartsWith("file://"))
            {
                string storagePath = Resolver.Resolve<IFileService>().GetStoragePath();
                // Placeholders are swapped only when the link does not already contain the storage
                // path, and the device placeholder is checked before the SD-card one.
                if (!link.Contains(storagePath))
                {
                    if (link.Contains(DeviceStorage))
                    {
                        link = link.Replace(DeviceStorage, storagePath);
                    }
                    else if (link.Contains(SDCardStorage))
                    {
                        string sdCardPath = Resolver.Resolve<IFileService>().GetBaseFolderPath(true);
                        link = link.Replace(SDCardStorage, sdCardPath);
                    }
                }

                return GetImagePath(link);
            }

            if (!link.StartsWith("http://") && !link.StartsWith("https://"))
            {
                link = "http://" + link;
            }

            var valid = Uri.TryCreate(link, UriKind.Absolute, out Uri uriResult);
            if (valid)
            {
                // OriginalString keeps the text as given, including any added scheme, rather than
                // a normalized form.
                link = uriResult.OriginalString;
                return (true, link);
            }

            return (false, string.Empty);
        }

        private static (bool isValid, string result) GetImagePath(string link)
        {
            var file = Resolver.Resolve<IFileService>().GetImagePath(link);

            if (string.IsNullOrEmpty(file))
            {
                var localizationDictionary = Resolver.Resolve<ILocalizationDictionary>();
                // On failure, the result is a localized message rather than a path, and BuildHTML
                // hands that message back to its caller.
                return (false, localizationDictionary.GetString("Common_FileNotFound"));
            }

            return (true, file);
        }

        public static string FormatHTMLToText(string toParse)
        {
            if (string.IsNullOrEmpty(toParse))
            {
                return string.Empty;
            }

            var info = Match(toParse);

            // Text with no match, or text whose parsing failed, comes back unchanged; otherwise
            // fragments are collapsed to their titles.
            if (!info.IsHyperlink)
            {
                return toParse;
            }

            return info.Context;
        }

        public static HyperlinkInfo ParseHyperlink(string toParse)
        {
            string value = toParse;

            if (string.IsNullOrEmpty(value))
            {
                return new HyperlinkInfo(false);
            }

            return Match(value);
        }

        public static string BuildHTML(string link)
        {
            var phonePrefixRemoved = ParsePhoneNumber(link);
            if (!string.IsNullOrEmpty(phonePrefixRemoved))
            {
                // Only '+' and digits remain at this point, so GetPhoneUri just adds the "tel:"
                // prefix back.
                return StringUtil.GetPhoneUri(phonePrefixRemoved);
            }
            else
            {
                var websiteResult = ParseWebsite(link);
                if (!websiteResult.isValid)
                {
                    // An invalid website result is returned as is: empty for an unparseable URL,
                    // or a localized not-found message for a missing file.
                    return websiteResult.result;
                }
                var linkStr = websiteResult.result;
                if (!string.IsNullOrEmpty(linkStr))
                {
                    return linkStr;
                }
            }

            return string.Empty;
        }
    }
}
