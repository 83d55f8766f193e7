/*
 * Android implementation of IImageService, registered with the Forms DependencyService by the
 * assembly attribute. It captures the screen as JPEG bytes, writes given bytes as a named file in
 * the public Pictures folder, has the media scanner rescan that folder, and shares a file by its
 * path.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Media;
using Android.OS;
using CamisaArgentina.Droid;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(ImageService))]
namespace CamisaArgentina.Droid
{
    public class ImageService : IImageService
    {
        string Gallery => Environment.GetExternalStoragePublicDirectory(Environment.DirectoryPictures).AbsolutePath;

        public async Task<byte[]> CaptureScreenshotAsync()
        {
            var screenshot = await Screenshot.CaptureAsync();
            var memory = new MemoryStream();
            await (await screenshot.OpenReadAsync(ScreenshotFormat.Jpeg)).CopyToAsync(memory);
            return memory.ToArray();
        }

        public Task SaveImageToGallery(byte[] imageData, string filename)
        {
            // Overwrites any file with the same name. The method is not async, so a failed write
            // throws from the call itself and does not fault the returned task.
            File.WriteAllBytes(Path.Combine(Gallery, filename), imageData);
            return Task.CompletedTask;
        }

        public Task AtualizaGaleria()
        {
            MediaScannerConnection.ScanFile(Platform.AppContext, new[] { Gallery }, null, null);
            return Task.CompletedTask;
        }

        public Task ShareImage(string filePath, string mimeType)
        {
            return Share.RequestAsync(new ShareFileRequest { File = new ShareFile(filePath, mimeType) });
        }
    }
}
