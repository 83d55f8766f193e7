/*
 * Asks for storage-write permission through Xamarin.Essentials; the result is true only for
 * Granted and false for any other status.
 */
using System.Threading.Tasks;
using CamisaArgentina.Droid;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(PermissionService))]
namespace CamisaArgentina.Droid
{
    public class PermissionService : IPermissionService
    {
        public async Task<bool> RequestStoragePermissions()
        {
            return await Permissions.RequestAsync<Permissions.StorageWrite>() == PermissionStatus.Granted;
        }
    }
}
