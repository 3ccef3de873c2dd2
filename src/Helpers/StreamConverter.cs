using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace Mitalia.Helpers
{
    /// <summary>
    /// Static helpers that move image data between Windows Runtime streams and .NET MemoryStreams;
    /// every returned stream is positioned at zero.
    /// </summary>
    internal class StreamConverter
    {
        // Converts a Windows.Storage.Streams.InMemoryRandomAccessStream to a System.IO.MemoryStream
        public static async Task<MemoryStream> RandomToMemoryStream(InMemoryRandomAccessStream inMemoryStream)
        {
            var memoryStream = new MemoryStream();
            using (var inputStream = inMemoryStream.GetInputStreamAt(0))
            {
                using (var dataReader = new DataReader(inputStream))
                {
                    // Reads from offset 0 up to the stream's reported Size, which is cast to uint,
                    // so content beyond 4 GB would be truncated.
                    var bytesLoaded = await dataReader.LoadAsync((uint)inMemoryStream.Size);
                    // Sized by what LoadAsync actually returned, not by Size, so a short load
                    // still yields a buffer that is fully populated.
                    var buffer = new byte[bytesLoaded];
                    dataReader.ReadBytes(buffer);
                    memoryStream.Write(buffer, 0, buffer.Length);
                    // Rewound so callers can read from the start without seeking first.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                }
            }

            // Return the converted MemoryStream
            return memoryStream;
        }

        public static async Task<MemoryStream> ConvertStreamFormatAsync(MemoryStream sourceStream, Guid encoderId)
        {
            // If wanting to convert to PNG there is no need to re-encode the stream, a plain copy is enough.
            if (encoderId == BitmapEncoder.PngEncoderId)
            {
                // Copies the data in the source stream to the memory stream effectively creating a copy of the sources stream
                var memoryStream = new MemoryStream();
                // The source may have been read already; without this reset CopyToAsync would copy
                // only the remaining bytes.
                sourceStream.Position = 0;
                // The copy is independent of the source stream, so the caller still owns and
                // disposes the source.
                await sourceStream.CopyToAsync(memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);
                return memoryStream;

            }
            else
            {
                // The whole source is decoded from its start regardless of where a previous reader
                // left its position.
                sourceStream.Position = 0;
                // Create an InMemoryRandomAccessStream
                using var image = new InMemoryRandomAccessStream();
                await RandomAccessStream.CopyAsync(sourceStream.AsInputStream(), image);
                // BitmapDecoder reads from the current position, which is at the end right after
                // the copy.
                image.Seek(0);


                // Initialize the BitmapDecoder
                var bitmapDecoder = await BitmapDecoder.CreateAsync(image);

                // Get the pixel data
                var provider = await bitmapDecoder.GetPixelDataAsync();
                // The decoder's native pixel format and alpha mode are kept and passed straight to
                // the encoder, so no format conversion takes place.
                var pixelData = provider.DetachPixelData();

                // Create an InMemoryRandomAccessStream for the encoded image
                using var outputStream = new InMemoryRandomAccessStream();

                // Create a BitmapEncoder for the requested format
                var encoder = await BitmapEncoder.CreateAsync(encoderId, outputStream);

                // Set the pixel data on the BitmapEncoder
                encoder.SetPixelData(
                    bitmapDecoder.BitmapPixelFormat,
                    bitmapDecoder.BitmapAlphaMode,
                    bitmapDecoder.PixelWidth,
                    bitmapDecoder.PixelHeight,
                    bitmapDecoder.DpiX,
                    bitmapDecoder.DpiY,
                    pixelData);

                // Flush the BitmapEncoder to ensure all data is written
                await encoder.FlushAsync();

                // Seek back to the beginning of the encoded stream
                outputStream.Seek(0);

                // Create a MemoryStream for the converted image
                var convertedStream = new MemoryStream();

                // Copy the encoded stream to the MemoryStream
                await RandomAccessStream.CopyAsync(outputStream.GetInputStreamAt(0), convertedStream.AsOutputStream());

                // Seek back to the beginning of the MemoryStream
                convertedStream.Seek(0, SeekOrigin.Begin);

                // Return the converted MemoryStream
                return convertedStream;
            }

        }
    }
}
