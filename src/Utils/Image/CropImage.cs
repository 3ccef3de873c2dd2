/*
 * Crops what a XAML Image currently shows to a clip rectangle and returns the result as a new
 * BitmapImage. The control is rendered to raw pixels, which are encoded to an in-memory BMP. That
 * BMP is decoded again through a BitmapTransform whose bounds select the crop. The cropped pixels
 * are then encoded to a second BMP that becomes the source of the returned image.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace Mitalia.Utils.Image;

internal class CropImage
{
    public static async Task<BitmapImage> Crop(Microsoft.UI.Xaml.Controls.Image image, RectangleGeometry clip, double scaleFactor)
    {
        var src = new RenderTargetBitmap();
        await src.RenderAsync(image);
        var srcPixelBuffer = await src.GetPixelsAsync();

        using var renderedStream = new InMemoryRandomAccessStream();
        var renderedEncoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, renderedStream);
        renderedEncoder.SetPixelData(
            BitmapPixelFormat.Bgra8,
            BitmapAlphaMode.Premultiplied,
            (uint)src.PixelWidth,
            (uint)src.PixelHeight,
            96,
            96,
            srcPixelBuffer.ToArray());
        await renderedEncoder.FlushAsync();
        // Rewinds the stream so the decoder reads the BMP from its start rather than from the end
        // of the write.
        renderedStream.Seek(0);

        // The clip is multiplied by scaleFactor to match the rendered pixel grid. For example, a
        // clip at (10,20) sized 100x50 with scaleFactor 1.5 becomes (15,30) sized 150x75.
        var croppingRectangle = new Windows.Foundation.Rect(
            clip.Rect.X * scaleFactor,
            clip.Rect.Y * scaleFactor,
            clip.Rect.Width * scaleFactor,
            clip.Rect.Height * scaleFactor);
        // Clamping to the rendered size keeps the bounds inside the bitmap. For example, a crop
        // 150 wide starting at x=900 on a render 1000 pixels wide ends up 100 wide.
        croppingRectangle.Intersect(new Windows.Foundation.Rect(0, 0, src.PixelWidth, src.PixelHeight));

        var decoder = await BitmapDecoder.CreateAsync(renderedStream);

        // Casting to uint truncates any fractional pixel offsets and sizes.
        var transform = new BitmapTransform
        {
            Bounds = new BitmapBounds
            {
                X = (uint)croppingRectangle.X,
                Y = (uint)croppingRectangle.Y,
                Width = (uint)croppingRectangle.Width,
                Height = (uint)croppingRectangle.Height
            }
        };

        var pixels = await decoder.GetPixelDataAsync(
            BitmapPixelFormat.Bgra8,
            BitmapAlphaMode.Premultiplied,
            transform,
            ExifOrientationMode.IgnoreExifOrientation,
            ColorManagementMode.DoNotColorManage);

        using var croppedStream = new InMemoryRandomAccessStream();
        var croppedEncoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, croppedStream);
        // The output DPI is 96 times scaleFactor, which is 144 at a scale of 1.5.
        croppedEncoder.SetPixelData(
            BitmapPixelFormat.Bgra8,
            BitmapAlphaMode.Premultiplied,
            transform.Bounds.Width,
            transform.Bounds.Height,
            96 * scaleFactor,
            96 * scaleFactor,
            pixels.DetachPixelData());
        await croppedEncoder.FlushAsync();
        croppedStream.Seek(0);

        var croppedImage = new BitmapImage();
        await croppedImage.SetSourceAsync(croppedStream);

        return croppedImage;
    }
}
