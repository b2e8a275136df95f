/*
 * Contract for permission checks. The async check takes an optional callback, and the properties
 * report the state of all permissions, of storage and of phone.
 */
using System;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IPermissionService
    {
        Task<bool> HasRequiredPermissions(Action onPermissionsAdded = null);
        bool HasAllPermissions { get; }
        bool HasStoragePermission { get; }
        bool HasPhonePermission { get; }
    }
}
