// Stands in for Xamarin.Essentials.Permissions and PermissionStatus: the host is a device on which the user
// has allowed every permission, so a platform permission's status is Granted.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();
        }

        /// <summary>A permission made of Android permissions.</summary>
        public class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions { get; } = new (string, bool)[0];

            public override Task<PermissionStatus> CheckStatusAsync()
            {
                return Task.FromResult(PermissionStatus.Granted);
            }
        }

        public class LocationWhenInUse : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions { get; } =
                { ("android.permission.ACCESS_COARSE_LOCATION", true), ("android.permission.ACCESS_FINE_LOCATION", true) };
        }
    }
}
