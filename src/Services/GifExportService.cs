using System.Text;
using System.Threading;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media.Editing;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Mitalia.Services;

/// <summary>
/// Turns a recorded MP4 into a looping animated GIF. Frames are taken from the video at
/// FramesPerSecond through MediaComposition thumbnails, scaled down to at most MaxWidth pixels
/// wide, and written one by one with the GIF encoder.
/// </summary>
public static class GifExportService
{
    private const int FramesPerSecond = 10;
    private const int MaxWidth = 800;

    /// <summary>
    /// Writes the GIF of source into destination, reporting the share of frames done (0–1) to
    /// progress. Cancellation is checked before each frame and throws OperationCanceledException;
    /// the caller deletes the partial destination.
    /// </summary>
    public static async Task ConvertAsync(StorageFile source, StorageFile destination, IProgress<double> progress, CancellationToken cancellationToken)
    {
        var clip = await MediaClip.CreateFromFileAsync(source).AsTask(cancellationToken);
        var composition = new MediaComposition();
        composition.Clips.Add(clip);

        // Width is capped and height follows the video's aspect ratio, e.g. 1920x1080 gives
        // 800x450. Sizes below 1 are raised so a broken header cannot ask for an empty frame.
        var videoProperties = clip.GetVideoEncodingProperties();
        var videoWidth = Math.Max(1, (int)videoProperties.Width);
        var videoHeight = Math.Max(1, (int)videoProperties.Height);
        var width = Math.Min(videoWidth, MaxWidth);
        var height = Math.Max(1, (int)Math.Round(videoHeight * (double)width / videoWidth));

        // One frame per interval from the start; a 2.05 s video at 10 fps gives 21 frames, the
        // last at 2.0 s. A video shorter than one interval still gives its first frame.
        var interval = TimeSpan.FromSeconds(1.0 / FramesPerSecond);
        var frameCount = Math.Max(1, (int)Math.Ceiling(clip.OriginalDuration.Ticks / (double)interval.Ticks));
        // The GIF delay is in hundredths of a second.
        var delay = (ushort)(100 / FramesPerSecond);

        using var output = await destination.OpenAsync(FileAccessMode.ReadWrite).AsTask(cancellationToken);
        output.Size = 0;
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.GifEncoderId, output).AsTask(cancellationToken);

        // The NETSCAPE2.0 application extension with a loop count of 0 makes viewers loop forever.
        await encoder.BitmapContainerProperties.SetPropertiesAsync(new[]
        {
            new KeyValuePair<string, BitmapTypedValue>("/appext/Application",
                new BitmapTypedValue(Encoding.ASCII.GetBytes("NETSCAPE2.0"), PropertyType.UInt8Array)),
            new KeyValuePair<string, BitmapTypedValue>("/appext/Data",
                new BitmapTypedValue(new byte[] { 3, 1, 0, 0, 0 }, PropertyType.UInt8Array)),
        }).AsTask(cancellationToken);

        for (var i = 0; i < frameCount; i++)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var time = TimeSpan.FromTicks(interval.Ticks * i);
            using var thumbnail = await composition.GetThumbnailAsync(time, width, height, VideoFramePrecision.NearestFrame).AsTask(cancellationToken);
            var decoder = await BitmapDecoder.CreateAsync(thumbnail).AsTask(cancellationToken);
            var pixels = await decoder.GetPixelDataAsync(
                BitmapPixelFormat.Bgra8,
                BitmapAlphaMode.Ignore,
                new BitmapTransform(),
                ExifOrientationMode.IgnoreExifOrientation,
                ColorManagementMode.DoNotColorManage).AsTask(cancellationToken);

            // Every frame after the first starts a new frame of the GIF.
            if (i > 0)
                await encoder.GoToNextFrameAsync().AsTask(cancellationToken);

            encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore,
                decoder.PixelWidth, decoder.PixelHeight, 96, 96, pixels.DetachPixelData());
            await encoder.BitmapProperties.SetPropertiesAsync(new[]
            {
                new KeyValuePair<string, BitmapTypedValue>("/grctlext/Delay",
                    new BitmapTypedValue(delay, PropertyType.UInt16)),
            }).AsTask(cancellationToken);

            progress?.Report((i + 1) / (double)frameCount);
        }

        cancellationToken.ThrowIfCancellationRequested();
        await encoder.FlushAsync().AsTask(cancellationToken);
    }
}
