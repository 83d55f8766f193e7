// Stand-in for the Screenshot plugin: there is no screen to read, so it saves a blank capture.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Screenshot
{
    public class CrossScreenshot
    {
        public static CrossScreenshot Current { get; } = new CrossScreenshot();

        public Task<string> CaptureAndSaveAsync()
        {
            var gallery = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Pictures");
            var path = Path.Combine(Directory.CreateDirectory(gallery).FullName, DateTime.Now.Ticks + ".jpg");
            using (var file = File.Create(path))
                GetType().Assembly.GetManifestResourceStream("blank.jpg").CopyTo(file);
            return Task.FromResult(path);
        }
    }
}
