// Stand-in for the device side of Xamarin.Essentials on Android, in place of the portable assembly.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Context AppContext { get; private set; }

        public static void Init(Activity activity, Android.OS.Bundle bundle) => AppContext = activity;
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// Reads ANDROID_VERSION, with 9.0 as the default, instead of the device's OS version.
        /// </summary>
        public static Version Version => Version.Parse(Environment.GetEnvironmentVariable("ANDROID_VERSION") ?? "9.0");
    }

    public enum PermissionStatus { Denied, Granted }

    public static class Permissions
    {
        public class StorageWrite { }

        public static Task<PermissionStatus> RequestAsync<TPermission>()
        {
            // Grants unless STORAGE_PERMISSION is "denied", and shows no prompt, unlike Android.
            var denied = Environment.GetEnvironmentVariable("STORAGE_PERMISSION") == "denied";
            return Task.FromResult(denied ? PermissionStatus.Denied : PermissionStatus.Granted);
        }
    }

    public enum ScreenshotFormat { Jpeg }

    public static class Share
    {
        public static Task RequestAsync(ShareFileRequest request)
        {
            var file = request.File;
            Console.WriteLine($"Share: {file.FullPath} ({file.ContentType}, {new FileInfo(file.FullPath).Length} bytes)");
            return Task.CompletedTask;
        }
    }

    public class ShareFileRequest
    {
        public ShareFile File { get; set; }
    }

    public record ShareFile(string FullPath, string ContentType);

    public static class Screenshot
    {
        public static Task<ScreenshotResult> CaptureAsync() => Task.FromResult(new ScreenshotResult());
    }

    public class ScreenshotResult
    {
        /// <summary>
        /// Always yields the embedded blank.jpg instead of the screen.
        /// </summary>
        public Task<Stream> OpenReadAsync(ScreenshotFormat format) => Task.FromResult(GetType().Assembly.GetManifestResourceStream("blank.jpg"));
    }
}
