/*
 * Supplies the shared Foundation setup for the "FoundationCore" collection. CoreCollection binds
 * CoreHost as a collection fixture, so xunit builds it once before the first test of that
 * collection, and its registrations on the static Resolver stay in place for every test in it.
 * Fake<T> builds interface proxies that answer named members with given values. TempFileService
 * roots its paths in a per-process temp folder, and AppDictionary supplies the app strings to
 * localization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GARVEVEX.Foundation.Core;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.Services.Logging;
using GARVEVEX.Foundation.Core.UnityExt;
using Xunit;

namespace MisaVio.Tests.FoundationCore
{
    /// <summary>
    /// Sets the Foundation up once as an app does: platform, permission and file services
    /// registered, then CoreRegistrar.RegisterServices and the file logger. Everything lives in a
    /// temp folder.
    /// </summary>
    public class CoreHost
    {
        /// <summary>
        /// Static and named with a new GUID, so each test process gets a fresh folder;
        /// TempFileService and LoggingTests build their paths under it.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "garvevex-core-" + Guid.NewGuid().ToString("N"));

        public CoreHost()
        {
            // AppName answers "CoreTest" and ActiveThreadCount answers 1; every other
            // IPlatformService member returns its default.
            Resolver.RegisterSingleton<IPlatformService>(Fake<IPlatformService>.Create(("AppName", "CoreTest"), ("ActiveThreadCount", 1)));
            Resolver.RegisterSingleton<IPermissionService>(Fake<IPermissionService>.Create(("HasStoragePermission", true)));
            Resolver.RegisterSingleton<IFileService, TempFileService>();
            CoreRegistrar.RegisterServices(new AppDictionary());
            Resolver.RegisterSingleton<ILoggerService, LoggerService>();
            // CreateLogger is called once, right after LoggerService is registered.
            Resolver.Resolve<ILoggerService>().CreateLogger();
        }
    }

    /// <summary>
    /// ICollectionFixture makes xunit create one CoreHost for all tests in the collection.
    /// </summary>
    [CollectionDefinition("FoundationCore")]
    public class CoreCollection : ICollectionFixture<CoreHost> { }

    /// <summary>The app's own dictionary: overrides one common key, adds one key.</summary>
    public class AppDictionary : ILocalizationDictionary
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string> { { "Dialog_ErrorTitle", "Oops" }, { "App_Hello", "Hello {0}" } };
        /// <summary>
        /// A missing key returns null rather than throwing; LocalizationTests expect such lookups
        /// to fall through to the common dictionary or to the key itself.
        /// </summary>
        public string GetString(string key) => strings.TryGetValue(key, out var s) ? s : null;
        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<string, string> getAllResources() => strings;
    }

    /// <summary>The platform part of FileService, on folders under CoreHost.Root.</summary>
    public class TempFileService : FileService
    {
        public override string GetPublicPath() => Dir("public");
        public override string GetPrivatePath() => Dir("private");
        public override string GetBaseFolderPath(bool getSDPath) => Root;
        public override string GetStoragePath() => Root;
        /// <summary>
        /// No images or assets resolve here: lookups return null and AssetExists returns false.
        /// </summary>
        public override string GetImagePath(string imageFile) => null;
        public override string ReadAllTextFromAsset(string fileName) => null;
        public override bool AssetExists(string fileName) => false;
        private static string Root => CoreHost.Root;
        /// <summary>
        /// CreateDirectory also creates Root if it is missing and does not fail on folders that
        /// already exist, so repeated calls are harmless.
        /// </summary>
        private static string Dir(string name) => Directory.CreateDirectory(Path.Combine(Root, name)).FullName;
    }

    /// <summary>Answers the given members by name and everything else with defaults.</summary>
    public class Fake<T> : DispatchProxy
    {
        private Dictionary<string, object> values;

        /// <summary>
        /// Entries are stored by name, so a later value with the same name overwrites an earlier
        /// one.
        /// </summary>
        public static T Create(params (string Name, object Value)[] values)
        {
            // DispatchProxy.Create returns an object of type Fake<T> that implements T; the cast
            // through object reaches the fake so its table can be filled.
            T proxy = DispatchProxy.Create<T, Fake<T>>();
            var fake = (Fake<T>)(object)proxy;
            fake.values = new Dictionary<string, object>();
            foreach (var v in values) fake.values[v.Name] = v.Value;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Property getters arrive as get_X, so removing "get_" lets the name "AppName" match
            // get_AppName.
            if (values.TryGetValue(method.Name.Replace("get_", ""), out var value)) return value;
            // Unmatched members get a default: value types get a new instance (0, false) and void
            // or reference types get null. For example, an unset ActiveThreadCount would give 0,
            // while HasStoragePermission gives the stored true.
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
