/*
 * Declares asynchronous operations for capturing a screenshot as bytes and saving or sharing image
 * data; implementations are not shown.
 */
using System.Threading.Tasks;

public interface IImageService
{
    Task<byte[]> CaptureScreenshotAsync();
    Task AtualizaGaleria();
    Task SaveImageToGallery(byte[] imageData, string filename);
    Task ShareImage(string filePath, string mimeType);
}
