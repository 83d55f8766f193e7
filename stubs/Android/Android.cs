// Stand-in for the Android members that the app calls (Mono.Android): there is no Android here.
using System;
using System.IO;
using Android.Content;
using Android.OS;
using static System.Environment;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void PerformCreate(Bundle savedInstanceState)
        {
            GetFolderPath(SpecialFolder.LocalApplicationData, SpecialFolderOption.Create);
            OnCreate(savedInstanceState);
        }
    }
}

namespace Android.Content
{
    public class Context { }
}

namespace Android.Media
{
    public static class MediaScannerConnection
    {
        /// <summary>
        /// This stub only prints the paths, whereas Android asks the media scanner to index them.
        /// </summary>
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, object callback) =>
            Console.WriteLine("Media scanner: " + string.Join(", ", paths));
    }
}

namespace Android.OS
{
    public class Bundle { }

    public static class Environment
    {
        public static string DirectoryPictures => "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var home = GetFolderPath(SpecialFolder.UserProfile);
            // This stub creates the folder under the user's home, which Android's call does not
            // do.
            return new Java.IO.File(Directory.CreateDirectory(Path.Combine(home, type)).FullName);
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Java.IO
{
    public record File(string AbsolutePath);
}
