/*
 * Rasterizes a XAML Canvas with RenderTargetBitmap and returns the pixels in one of two forms: a
 * WriteableBitmap cut to a clip rectangle, or an encoded image in a MemoryStream rewound to its
 * start. The encoding methods pass the raw BGRA buffer to a BitmapEncoder, and the encoder's
 * transform bounds choose which region is kept. The cropping entry point runs the render on the
 * canvas's dispatcher thread. When called from another thread, it awaits that work through a task
 * completion source, and it reports any failure as an empty stream instead of an exception.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;

namespace Mitalia.Helpers
{
    internal class RenderCanvas
    {
        public static async Task<WriteableBitmap> RenderCanvasToWriteableBitmap(Canvas canvas, Rect clipRect)
        {
            // Intersecting keeps every row read inside the rendered buffer, so a clip that reaches
            // past the canvas edge is shortened to the part that overlaps.
            clipRect.Intersect(new Rect(0, 0, canvas.Width, canvas.Height));

            // The whole canvas is rendered at one pixel a unit, and the clip is cut out of it row
            // by row, four bytes a pixel.
            var renderTargetBitmap = new RenderTargetBitmap();
            await renderTargetBitmap.RenderAsync(canvas, (int)canvas.Width, (int)canvas.Height);

            var pixels = (await renderTargetBitmap.GetPixelsAsync()).ToArray();

            var writeableBitmap = new WriteableBitmap((int)clipRect.Width, (int)clipRect.Height);
            using (var stream = writeableBitmap.PixelBuffer.AsStream())
            {
                for (var row = 0; row < (int)clipRect.Height; row++)
                {
                    // Each row starts at byte ((clip Y + row) * rendered width + clip X) * 4 and
                    // copies clip width * 4 bytes. With X 10, Y 5 and a render 200 pixels wide,
                    // row 0 begins at byte 4040, and the rows fill the target bitmap from top to
                    // bottom.
                    await stream.WriteAsync(pixels, (((int)clipRect.Y + row) * renderTargetBitmap.PixelWidth + (int)clipRect.X) * 4, (int)clipRect.Width * 4);
                }
            }

            return writeableBitmap;
        }

        public static async Task<MemoryStream> RenderCanvasToStream(Canvas canvas, double scaleFactor, Guid encoderId)
        {
            var clip = new RectangleGeometry() { Rect = new Rect(0, 0, canvas.Width, canvas.Height) };
            // The clip assigned here stays on the canvas after the method returns, limiting its
            // drawing to its own Width and Height.
            canvas.Clip = clip;
            var renderTargetBitmap = new RenderTargetBitmap();
            // Rendering without a size lets RenderTargetBitmap pick the pixel size, so the
            // dimensions given to the encoder are read back from the bitmap, not from the canvas.
            await renderTargetBitmap.RenderAsync(canvas);

            var pixels = await renderTargetBitmap.GetPixelsAsync();

            using var ms = new InMemoryRandomAccessStream();
            var encoder = await BitmapEncoder.CreateAsync(encoderId, ms);

            // Use calculated canvas width and height for scaling
            uint scaledWidth = (uint)Math.Max(1, (int)Math.Round(canvas.ActualWidth * scaleFactor));
            uint scaledHeight = (uint)Math.Max(1, (int)Math.Round(canvas.ActualHeight * scaleFactor));

            encoder.BitmapTransform.Bounds = new BitmapBounds()
            {
                X = 0,
                Y = 0,
                Height = scaledHeight,
                Width = scaledWidth
            };

            encoder.SetPixelData(
                BitmapPixelFormat.Bgra8,
                BitmapAlphaMode.Premultiplied,
                (uint)renderTargetBitmap.PixelWidth,
                (uint)renderTargetBitmap.PixelHeight,
                96 * scaleFactor,
                96 * scaleFactor,
                pixels.ToArray());
            await encoder.FlushAsync();

            // The encoded stream is rewound so the copy starts from its first byte.
            ms.Seek(0);
            var outputStream = new MemoryStream();
            await RandomAccessStream.CopyAsync(ms, outputStream.AsOutputStream());
            outputStream.Seek(0, SeekOrigin.Begin);
            return outputStream;
        }
        public static async Task<MemoryStream> RenderCanvasToStreamCrop(Canvas canvas, double scaleFactor, Rect rect, Guid encoderId)
        {
            MemoryStream result;
            try
            {
                // RenderTargetBitmap works on the thread that owns the canvas, so callers on any
                // other thread queue the work there.
                if (canvas.DispatcherQueue.HasThreadAccess)
                {
                    result = await RenderCanvasToStreamCropInternal(canvas, scaleFactor, rect, encoderId);
                }
                else
                {
                    var tcs = new TaskCompletionSource<MemoryStream>();
                    // The queued lambda reports its stream or its exception through the completion
                    // source, which the caller awaits below.
                    canvas.DispatcherQueue.TryEnqueue(async () =>
                    {
                        try
                        {
                            var memoryStream = await RenderCanvasToStreamCropInternal(canvas, scaleFactor, rect, encoderId);
                            tcs.SetResult(memoryStream);
                        }
                        catch (Exception ex)
                        {
                            tcs.SetException(ex);
                        }
                    });

                    result = await tcs.Task;
                }
            }
            catch (Exception)
            {
                // Any exception, including one raised inside the queued work, becomes an empty
                // stream, so callers check Length rather than catch.
                result = new MemoryStream();
            }

            return result ?? new MemoryStream();
        }

        private static async Task<MemoryStream> RenderCanvasToStreamCropInternal(Canvas canvas, double scaleFactor, Rect rect, Guid encoderId)
        {
            // A null canvas, or one not yet laid out, yields an empty stream without rendering.
            if (canvas == null || canvas.ActualWidth <= 0 || canvas.ActualHeight <= 0)
            {
                return new MemoryStream();
            }

            var renderTargetBitmap = new RenderTargetBitmap();
            try
            {
                await renderTargetBitmap.RenderAsync(canvas);
            }
            catch (Exception)
            {
                return new MemoryStream();
            }

            var pixels = await renderTargetBitmap.GetPixelsAsync();

            // The scale used below is measured from the render and replaces the value passed in: a
            // canvas 400 units wide rendered to 600 pixels gives 1.5.
            scaleFactor = renderTargetBitmap.PixelWidth / canvas.ActualWidth;

            using var ms = new InMemoryRandomAccessStream();
            var encoder = await BitmapEncoder.CreateAsync(encoderId, ms);

            // The crop rectangle is in canvas units and is converted to pixels. At factor 1.5, an
            // X of 10 becomes 15; negative origins clamp to 0, and sizes clamp to at least one
            // pixel.
            var cropX = Math.Max(0, (int)Math.Round(rect.X * scaleFactor));
            var cropY = Math.Max(0, (int)Math.Round(rect.Y * scaleFactor));
            var cropWidth = Math.Max(1, (int)Math.Round(rect.Width * scaleFactor));
            var cropHeight = Math.Max(1, (int)Math.Round(rect.Height * scaleFactor));

            // Width and height are trimmed to the pixels left past the origin: with a render 600
            // wide, a cropX of 590 and a width of 50, the width becomes 10.
            cropWidth = Math.Min(cropWidth, Math.Max(1, renderTargetBitmap.PixelWidth - cropX));
            cropHeight = Math.Min(cropHeight, Math.Max(1, renderTargetBitmap.PixelHeight - cropY));

            var bitmapBounds = new BitmapBounds()
            {
                X = (uint)cropX,
                Y = (uint)cropY,
                Width = (uint)cropWidth,
                Height = (uint)cropHeight
            };

            encoder.BitmapTransform.Bounds = bitmapBounds;

            try
            {
                encoder.SetPixelData(
                    BitmapPixelFormat.Bgra8,
                    BitmapAlphaMode.Premultiplied,
                    (uint)renderTargetBitmap.PixelWidth,
                    (uint)renderTargetBitmap.PixelHeight,
                    96 * scaleFactor,
                    96 * scaleFactor,
                    pixels.ToArray());
                await encoder.FlushAsync();
                ms.Seek(0);
            }
            catch (Exception)
            {
                // An encoding failure returns an empty stream, like the other failure paths.
                return new MemoryStream();
            }

            var outputStream = new MemoryStream();
                await RandomAccessStream.CopyAsync(ms, outputStream.AsOutputStream());
                // Rewinding lets the caller read the image from its first byte.
                outputStream.Seek(0, SeekOrigin.Begin);

            return outputStream;
        }
    }
}
