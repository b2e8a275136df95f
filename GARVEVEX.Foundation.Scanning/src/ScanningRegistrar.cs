using System;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Services;


namespace GARVEVEX.Foundation.Scanning
{
    /// <summary>
    /// Registration helpers for the scanning service; every method here leaves exactly one
    /// IScanningService resolvable through Resolver, or throws.
    /// </summary>
    public static class ScanningRegistrar
    {
        /// <summary>
        /// A new proxy is built on every access, so callers should not hold on to it expecting
        /// state.
        /// </summary>
        private static ILoggerService Logger => new PrefixLoggerProxy(nameof(ScanningRegistrar));

        public static void RegisterServices()
        {
            RegisterScanningService<ZXingScanningService>();
        }
        
        //--------------------------------
        // LICENSE ACTIVATION
        //--------------------------------

        public static void ActivateInternalScanner(IScanningService service, string licenseKey = "")
        {
            // Only AbstractScanningService instances can be activated; any other service is left
            // registered as is, whatever the key.
            if (service is AbstractScanningService aServ && !aServ.Activate(licenseKey))
            {
                // The failed service is removed before re-registering, otherwise
                // RegisterScanningService would resolve it again and keep it as a non-matching
                // type.
                Resolver.RemoveDependencies(service);
                RegisterServices();
                Logger.Warning("Cannot activate the scanning service, default scanning service registered");
            }
        }
        
        //--------------------------------
        // SERVICE (RE-)REGISTRATION
        //--------------------------------

        public static void SwitchService<T>() where T : IScanningService
        {
            // Shuts down a registered service of a different type first; a service of the same
            // type is kept.
            RegisterScanningService<T>();
        }

        /// <summary>
        /// Remove any currently registered scanning service and register the provided one
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static IScanningService RegisterScanningService<T>() where T : IScanningService
        {
            // Only the short type name is used, for log and exception text.
            var type = typeof(T).Name;
            
            //  If an instance of the type is already registered, all done
            var service = Resolver.Resolve<IScanningService>();
            if (service != null)
            {
                // Exact type match only; a subclass of T still counts as different and gets shut
                // down and replaced.
                if (service.GetType() == typeof(T))
                {
                    Logger.Debug($"Register {type} -- already registered");
                } 
                else
                {
                    Logger.Information($"Stopping registered service {service.GetType().Name}");
                    service.ShutdownScanner();
                    // Clearing the local makes the next block register T; the old registration is
                    // replaced by RegisterSingleton rather than removed here.
                    service = null;
                }
            }

            //  We can get here with a service if it matches the requested type or a different type
            //  so check and re-register (after above removal)
            if (service == null)
            {
                // Re-register the specified scanning service
                Resolver.RegisterSingleton<IScanningService, T>();
                service = Resolver.Resolve<IScanningService>();
                if (service == null)
                {
                    // Thrown when the container cannot build T, so callers get an exception rather
                    // than a null service.
                    throw new Exception($"Unable to resolve {type}");
                }
                Logger.Debug($"Register {type}");
            }

            return service;
        }
        
        /// <summary>
        /// Use this registrar for only camera based scanning services
        ///  such as Zxing or Evsanix
        /// </summary>
        /// <param name="serviceType"></param>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        public static IScanningService RegisterCameraScanningService(CameraScanningServiceType serviceType, string licenseKey)
        {
            // Stays null unless a license key is given and Evsanix is requested, which sends the
            // call to the default service below.
            var scanner = default(IScanningService);
            try
            {
                //--------------------------------------
                //  Support evsanix only from
                //  this method
                //--------------------------------------
                if (!String.IsNullOrEmpty(licenseKey) && serviceType == CameraScanningServiceType.Evsanix)
                {
                    // Any exception here is logged and swallowed, so a failed Evsanix registration
                    // still ends with the default service.
                    scanner = RegisterScanningService<IEvsanixScanningService>();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Failed to register Evsanix Legacy service");
            }

            if (scanner == null)
            {
                Logger.Information("Register default scanning service");
                RegisterServices();
            }
            else
            {
                // Activation may itself fall back to the default service, yet the Evsanix instance
                // is still what gets returned.
                ActivateInternalScanner(scanner, licenseKey);
            }

            // Returns null when the default service was registered, so callers must resolve the
            // service themselves in that case.
            return scanner;
        }
    }
}
