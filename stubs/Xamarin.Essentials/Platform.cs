// Stand-in for the device side of Xamarin.Essentials on Android: it takes the place of the portable assembly.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }
}
