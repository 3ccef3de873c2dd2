/*
 * Encodes an SVG string as UTF-8 into an in-memory stream, loads it into an SvgImageSource, and
 * shows that source in an Image control only if loading succeeds.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Mitalia.Helpers
{
  internal class SvgHelper
  {
    private static IRandomAccessStream SvgStringToStream(string svgContent)
    {
      var buffer = Encoding.UTF8.GetBytes(svgContent);

      var svgStream = new InMemoryRandomAccessStream();
      // Blocks until the write finishes so the stream is full before it is rewound and returned.
      svgStream.WriteAsync(buffer.AsBuffer()).GetAwaiter().GetResult();
      svgStream.Seek(0);

      return svgStream;
    }

    public static void SetSvgImageFromString(Image imageControl, string svgString)
    {
      var stream = SvgStringToStream(svgString);
      var svgImageSource = new SvgImageSource();

      // The continuation runs on the caller's synchronization context, so the call must come from
      // a thread that has one, such as the UI thread; the stream is disposed either way.
      svgImageSource.SetSourceAsync(stream).AsTask().ContinueWith((task) =>
      {
        if (task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion && task.Result == SvgImageSourceLoadStatus.Success)
          imageControl.Source = svgImageSource;
        stream.Dispose();
      }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
    }
  }
}
