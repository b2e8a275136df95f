/*
 * Registers the core services into the shared Resolver container: an event utility, the
 * localization dictionaries with their service, and, on request, a logger. RegisterServices chains
 * into RegisterLocalization, which registers the built-in CommonDictionary ahead of the caller's
 * dictionaries and then registers LocalizationService. RegisterLogger picks one logger
 * implementation according to the LoggerServiceTypes value.
 */
using GARVEVEX.Foundation.Core.Enums;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Resx;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.Services.Logging;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core
{
    public static class CoreRegistrar
    {
        public static bool IsDebugBuild
        {
            get; set;
        }

        public static void RegisterServices(ILocalizationDictionary dict)
        {
            RegisterServices(new[] { dict });
        }

        public static void RegisterServices(IEnumerable<ILocalizationDictionary> dicts)
        {
            Resolver.RegisterSingleton<IEventUtil, EventUtil>();
            RegisterLocalization(dicts);
        }

        public static void RegisterLocalization(IEnumerable<ILocalizationDictionary> dicts)
        {
            // The common dictionary is registered first, whatever the caller passes, so an empty
            // sequence still registers it on its own.
            RegisterDictionaryByName(new CommonDictionary());
            foreach (var dict in dicts)
                RegisterDictionaryByName(dict);
            Resolver.RegisterSingleton<ILocalizationService, LocalizationService>();
        }

        private static void RegisterDictionaryByName(ILocalizationDictionary dict)
        {
            // Each dictionary is keyed by its runtime class name, so two instances of the same
            // class are registered under the same name.
            Resolver.RegisterInstance(typeof(ILocalizationDictionary), dict.GetType().Name, dict);
        }

        internal static void RegisterLogger(LoggerServiceTypes loggerType)
        {
            if (loggerType == LoggerServiceTypes.FileLogger)
            {
                Resolver.RegisterSingleton<ILoggerService, LoggerService>();
                // The file logger is resolved right after registration so that CreateLogger runs
                // here, before any caller asks for the service.
                Resolver.Resolve<ILoggerService>().CreateLogger();
            }
            else if (loggerType == LoggerServiceTypes.TraceLogger)
            {
                Resolver.RegisterSingleton<ILoggerService, TraceLoggerService>();
            }
            else
            {
                // Any other value keeps a logger that is already registered and falls back to
                // NoneLoggerService only when resolving yields null.
                if (Resolver.Resolve<ILoggerService>() == null)
                    Resolver.RegisterSingleton<ILoggerService, NoneLoggerService>();
            }
        }
    }
}
