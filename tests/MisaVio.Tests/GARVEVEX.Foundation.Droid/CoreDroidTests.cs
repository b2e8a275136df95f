/*
 * Checks the Android platform services. GoodBeep then BadBeep must play PropBeep then PropNack,
 * observed through the static ToneGenerator.Played event. The Droid file service's public path
 * must be an existing folder named MisaVio.
 */
using System.Collections.Generic;
using System.IO;
using Android.Media;
using GARVEVEX.Foundation.Core.Droid.Interfaces;
using GARVEVEX.Foundation.Core.Droid.Services;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundationDroid
{
    [Collection("FoundationCore")]
    public class CoreDroidTests
    {
        [Fact]
        public void PlatformBeepsPlayTheGoodAndBadTones()
        {
            Resolver.RegisterSingleton<IDroidToneService, DroidToneService>();
            var played = new List<Tone>();
            void OnPlayed(object s, Tone t) => played.Add(t);
            ToneGenerator.Played += OnPlayed;
            try
            {
                var platform = new DroidPlatformService();
                platform.GoodBeep();
                platform.BadBeep();
            }
            finally
            {
                // Unsubscribed in finally so the static event keeps no handler from this test.
                ToneGenerator.Played -= OnPlayed;
            }
            Assert.Equal(new[] { Tone.PropBeep, Tone.PropNack }, played);
        }

        [Fact]
        public void PublicPathIsTheAppFolderOnTheHostStorage()
        {
            Resolver.RegisterSingleton<IPlatformService, DroidPlatformService>();

            var path = new DroidFileService().GetPublicPath();

            // Only the last path segment is checked, along with the folder existing on disk.
            Assert.Equal("MisaVio", Path.GetFileName(path));
            Assert.True(Directory.Exists(path));
        }
    }
}
