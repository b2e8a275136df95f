/*
 * Xamarin.Essentials permission that covers reading and writing external storage together. Both
 * entries are marked as runtime permissions, so checking or requesting this permission handles
 * both at run time, not only through the manifest.
 */
using System.Collections.Generic;
using Android;
using Xamarin.Essentials;

namespace GARVEVEX.Foundation.Core.Droid.Permissions
{
    public class ReadWriteStoragePermission : Xamarin.Essentials.Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
        {
            get
            {
                var permissions = new List<(string androidPermission, bool isRuntime)>
                {
                    (Manifest.Permission.ReadExternalStorage, true),
                    (Manifest.Permission.WriteExternalStorage, true),
                };

                return permissions.ToArray();
            }
        }
    }
}
