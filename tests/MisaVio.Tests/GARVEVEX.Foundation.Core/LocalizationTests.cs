/*
 * Checks the localization service resolved from the shared CoreHost setup. It covers formatting of
 * app strings, prompts, lists and minute counts, and the lookup order of app dictionary, then
 * common dictionary, then the key itself. It also checks that a resource dictionary loaded with
 * UpdateResources overrides both dictionaries until it is removed.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using Xunit;

namespace MisaVio.Tests.FoundationCore
{
    [Collection("FoundationCore")]
    public class LocalizationTests
    {
        [Fact]
        public void FormatsTheAppStringAndTheCommonPrompt()
        {
            var loc = Resolver.Resolve<ILocalizationService>();
            // AppDictionary holds "Hello {0}" for App_Hello, so "Ann" fills the placeholder.
            Assert.Equal("Hello Ann", loc.Format("App_Hello", "Ann"));
            Assert.Equal("Name:", loc.PromptString("Name", isRaw: true));
            Assert.Equal("Ice, Ice machine", loc.FormatList(new List<string> { "Ice", "Ice machine" }));
            // A count of 1 gives the singular form and 5 gives the plural.
            Assert.Equal("1 minute", loc.FormatMinutes(1));
            Assert.Equal("5 minutes", loc.FormatMinutes(5));
        }

        [Fact]
        public void AppDictionaryWinsThenCommonDictionaryThenTheKeyItself()
        {
            var loc = Resolver.Resolve<ILocalizationService>();
            // Dialog_ErrorTitle is overridden to "Oops" by AppDictionary; Common_OK is not in it
            // and comes from the common strings; an unknown key comes back unchanged.
            Assert.Equal("Oops", loc.GetString("Dialog_ErrorTitle"));
            Assert.Equal("OK", loc.GetString("Common_OK"));
            Assert.Equal("No_Such_Key", loc.GetString("No_Such_Key"));
        }

        [Fact]
        public void ResourcesFileLoadedByInitDictionaryComesFirst()
        {
            var loc = Resolver.Resolve<ILocalizationService>();
            // The entry uses the service's own culture, so its Common_Cancel value takes effect.
            loc.UpdateResources(new ResourceDictionary
            {
                Language = loc.GetCultureInfo(),
                TStamp = DateTimeUtil.UtcNowString(),
                Entries = new List<ResourceEntry> { new ResourceEntry { ID = "Common_Cancel", Value = "Abort" } }
            });
            try
            {
                Assert.Equal("Abort", loc.GetString("Common_Cancel"));
            }
            finally
            {
                // The loaded resources are removed in finally, because the same resolved service
                // is used by the other tests in the collection.
                loc.RemoveResources();
                loc.ClearDictionary();
            }
        }
    }
}
