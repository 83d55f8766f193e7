/*
 * Declares one asynchronous storage-permission request that completes with a boolean result.
 */
using System.Threading.Tasks;

public interface IPermissionService
{
    Task<bool> RequestStoragePermissions();
}
