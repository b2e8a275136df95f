/*
 * Reports device details for the rest of the app: a manufacturer category and the installed
 * version name.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using MisaVio.Common;
using MisaVio.Services;

namespace MisaVio.Droid.Services
{
    class ApplicationInfoService : IApplicationInfoService
    {
        public ApplicationCommon.DeviceType GetDeviceType()
        {
            // The checks run in order and the first match wins. Only the Samsung test ignores
            // case; the other manufacturer names must match exactly as written.
            if (Build.Manufacturer.Contains("Zebra Technologies") || Build.Manufacturer.Contains("Motorola Solutions"))
                return ApplicationCommon.DeviceType.Zebra;

            if (Build.Manufacturer.ToLower().Contains("samsung"))
                return ApplicationCommon.DeviceType.Samsung;

            if (Build.Manufacturer.Contains("Honeywell"))
                return ApplicationCommon.DeviceType.Honeywell;
            else
                return ApplicationCommon.DeviceType.Other;
        }

        public string GetVersionNumber()
        {
            // Flags of 0 request no extra package data. An empty string is returned if no package
            // info comes back.
            PackageInfo pkgInfo = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);

            if (pkgInfo != null)
                return pkgInfo.VersionName;
            else
                return "";

        }
    }
}
