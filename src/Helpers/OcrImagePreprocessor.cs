/*
 * Prepares a screenshot for OCR by turning it into a black-on-white, two-level image. Preprocess
 * runs a fixed pipeline: grayscale conversion, upscaling of short images, Otsu thresholding, then
 * inversion when the result is mostly dark. Each stage works on 8-bit indexed bitmaps whose
 * palette maps index i to gray level i, so a raw byte is its brightness. Intermediate bitmaps are
 * disposed as soon as the next stage has produced its own, and the caller owns the returned
 * bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Mitalia.Helpers;

public static class OcrImagePreprocessor
{
    public static Bitmap Preprocess(Stream pngStream)
    {
        using var original = new Bitmap(pngStream);
        var grayscale = ToGrayscale(original);
        var upscaled = UpscaleIfNeeded(grayscale);
        // UpscaleIfNeeded returns its input unchanged when no scaling is needed, so disposing
        // grayscale in that case would dispose the bitmap about to be binarized.
        if (!ReferenceEquals(upscaled, grayscale)) grayscale.Dispose();
        var binary = OtsuBinarize(upscaled);
        upscaled.Dispose();
        InvertIfDarkBackground(binary);
        // Only the DPI metadata changes; the pixel data is untouched.
        binary.SetResolution(300f, 300f);
        return binary;
    }

    /// <summary>
    /// Reads the source as 32bpp ARGB, so any input format is converted on lock, and writes one
    /// luminance byte per pixel.
    /// </summary>
    private static unsafe Bitmap ToGrayscale(Bitmap source)
    {
        var result = new Bitmap(source.Width, source.Height, PixelFormat.Format8bppIndexed);
        var p = result.Palette;
        // The default 8bpp palette is not a gray ramp; after this, index i shows as gray level i.
        // Palette returns a copy, so it must be assigned back for the entries to take effect.
        for (var i = 0; i < 256; i++) p.Entries[i] = Color.FromArgb(i, i, i);
        result.Palette = p;

        var srcData = source.LockBits(new Rectangle(0, 0, source.Width, source.Height),
            ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        var dstData = result.LockBits(new Rectangle(0, 0, result.Width, result.Height),
            ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
        try
        {
            var w = source.Width;
            var h = source.Height;
            var srcStride = srcData.Stride;
            var dstStride = dstData.Stride;
            var srcPtr = (byte*)srcData.Scan0;
            var dstPtr = (byte*)dstData.Scan0;

            for (var y = 0; y < h; y++)
            {
                // Rows are addressed by stride rather than width because each row may be padded.
                var srcRow = srcPtr + y * srcStride;
                var dstRow = dstPtr + y * dstStride;
                for (var x = 0; x < w; x++)
                {
                    // In memory a 32bpp ARGB pixel is laid out B, G, R, A, which is why blue is
                    // read at offset 0.
                    var b = srcRow[x * 4];
                    var g = srcRow[x * 4 + 1];
                    var r = srcRow[x * 4 + 2];
                    // Integer luma with weights summing to 1000, e.g. pure red 255 gives
                    // 255*299/1000 = 76.
                    dstRow[x] = (byte)((r * 299 + g * 587 + b * 114) / 1000);
                }
            }
        }
        finally
        {
            source.UnlockBits(srcData);
            result.UnlockBits(dstData);
        }
        return result;
    }

    private static unsafe Bitmap UpscaleIfNeeded(Bitmap source)
    {
        // Heights under 100 are tripled and heights from 100 to 299 are doubled. For example, 80
        // becomes 240 and 150 becomes 300, while 300 or more is left as is.
        var scale = source.Height < 100 ? 3 : source.Height < 300 ? 2 : 0;
        if (scale == 0) return source;

        var newW = source.Width * scale;
        var newH = source.Height * scale;
        var result = new Bitmap(newW, newH, PixelFormat.Format8bppIndexed);
        var p = result.Palette;
        for (var i = 0; i < 256; i++) p.Entries[i] = Color.FromArgb(i, i, i);
        result.Palette = p;

        var srcData = source.LockBits(new Rectangle(0, 0, source.Width, source.Height),
            ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
        var dstData = result.LockBits(new Rectangle(0, 0, newW, newH),
            ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
        try
        {
            var srcPtr = (byte*)srcData.Scan0;
            var dstPtr = (byte*)dstData.Scan0;
            var srcStride = srcData.Stride;
            var dstStride = dstData.Stride;
            for (var y = 0; y < newH; y++)
            {
                // Nearest-neighbour scaling: each source pixel becomes a scale-by-scale block of
                // identical pixels.
                var srcY = y / scale;
                var srcRow = srcPtr + srcY * srcStride;
                var dstRow = dstPtr + y * dstStride;
                for (var x = 0; x < newW; x++)
                    dstRow[x] = srcRow[x / scale];
            }
        }
        finally
        {
            source.UnlockBits(srcData);
            result.UnlockBits(dstData);
        }
        return result;
    }

    private static unsafe Bitmap OtsuBinarize(Bitmap grayscale)
    {
        // The source stays locked through both the histogram pass and the output pass and is
        // released in the finally block.
        var srcData = grayscale.LockBits(new Rectangle(0, 0, grayscale.Width, grayscale.Height),
            ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
        var w = grayscale.Width;
        var h = grayscale.Height;
        var stride = srcData.Stride;
        var histogram = new int[256];
        var srcPtr = (byte*)srcData.Scan0;

        for (var y = 0; y < h; y++)
        {
            var row = srcPtr + y * stride;
            for (var x = 0; x < w; x++)
                histogram[row[x]]++;
        }

        var totalPixels = w * h;
        var threshold = ComputeOtsuThreshold(histogram, totalPixels);

        var result = new Bitmap(w, h, PixelFormat.Format8bppIndexed);
        var p = result.Palette;
        for (var i = 0; i < 256; i++) p.Entries[i] = Color.FromArgb(i, i, i);
        result.Palette = p;

        var dstData = result.LockBits(new Rectangle(0, 0, w, h),
            ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
        try
        {
            var dstPtr = (byte*)dstData.Scan0;
            var dstStride = dstData.Stride;
            for (var y = 0; y < h; y++)
            {
                var srcRow = srcPtr + y * stride;
                var dstRow = dstPtr + y * dstStride;
                for (var x = 0; x < w; x++)
                    dstRow[x] = srcRow[x] > threshold ? (byte)255 : (byte)0;
            }
        }
        finally
        {
            grayscale.UnlockBits(srcData);
            result.UnlockBits(dstData);
        }
        return result;
    }

    /// <summary>
    /// Returns the gray level that maximizes the between-class variance wB*wF*(mB-mF)^2 when pixels
    /// at or below it form the background class. For example, if half the pixels are 50 and half
    /// are 200, t=50 gives the maximum. Later levels up to 199 tie, and only a strictly greater
    /// value replaces the best, so 50 is kept.
    /// </summary>
    private static int ComputeOtsuThreshold(int[] histogram, int totalPixels)
    {
        var sum = 0.0;
        for (var i = 0; i < 256; i++) sum += i * histogram[i];

        var sumB = 0.0;
        var wB = 0;
        var maxVariance = 0.0;
        var bestThreshold = 0;

        for (var t = 0; t < 256; t++)
        {
            wB += histogram[t];
            // Levels before the first occupied bin leave the background class empty, so they are
            // skipped.
            if (wB == 0) continue;
            var wF = totalPixels - wB;
            // Once every pixel is in the background class the foreground is empty, and no later
            // threshold can score.
            if (wF == 0) break;
            sumB += t * histogram[t];
            var mB = sumB / wB;
            var mF = (sum - sumB) / wF;
            var variance = (double)wB * wF * (mB - mF) * (mB - mF);
            if (variance > maxVariance)
            {
                maxVariance = variance;
                bestThreshold = t;
            }
        }

        return bestThreshold;
    }

    private static unsafe void InvertIfDarkBackground(Bitmap binary)
    {
        var data = binary.LockBits(new Rectangle(0, 0, binary.Width, binary.Height),
            ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
        try
        {
            var w = binary.Width;
            var h = binary.Height;
            var stride = data.Stride;
            long sum = 0;
            var total = (long)w * h;
            var ptr = (byte*)data.Scan0;

            for (var y = 0; y < h; y++)
            {
                var row = ptr + y * stride;
                for (var x = 0; x < w; x++)
                    sum += row[x];
            }

            // On a binary image the mean is below 128 exactly when more than half the pixels are
            // black. For example, 70% black gives a mean of 76.5, and the image is inverted so
            // text ends up dark on a light background.
            if ((double)sum / total < 128)
            {
                for (var y = 0; y < h; y++)
                {
                    var row = ptr + y * stride;
                    for (var x = 0; x < w; x++)
                        row[x] = (byte)(255 - row[x]);
                }
            }
        }
        finally
        {
            binary.UnlockBits(data);
        }
    }
}
