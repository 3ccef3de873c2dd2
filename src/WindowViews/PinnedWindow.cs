/*
 * Shows a PNG in a borderless, always-on-top window that the user can drag, zoom with the wheel,
 * close, or copy with Ctrl+C. The constructor builds a grid that holds the image and a hidden
 * close button, wires the pointer and key handlers, and sizes the window from the image size and
 * the target display. The press, move and release handlers share _dragging and _dragAnchor to run
 * a drag. The _aspect value set in the constructor lets wheel zoom keep the proportions. The PNG
 * bytes stay in _png for both display and clipboard copy.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI.Core;
using WinUIEx;

namespace Mitalia.WindowViews;

/// <summary>
/// A small always-on-top window that shows a captured image and lets the user drag it around
/// or scroll to resize it. Esc or the close button dismisses the window.
/// </summary>
public sealed class PinnedWindow : WindowEx
{
    /// <summary>
    /// Held for the window's lifetime; image loading and clipboard copy both read the whole buffer
    /// through ToArray.
    /// </summary>
    private readonly MemoryStream _png;
    private readonly Grid _root;
    private readonly Button _closeButton;
    /// <summary>
    /// Pointer position relative to the window at press time. It is never updated during a drag
    /// because the window follows the pointer, so each new relative position is again measured
    /// against this point.
    /// </summary>
    private Windows.Foundation.Point _dragAnchor;
    private bool _dragging;
    /// <summary>
    /// Width-to-height ratio in logical units, which wheel zoom uses to derive the height from the
    /// width.
    /// </summary>
    private double _aspect = 1.0;

    public PinnedWindow(MemoryStream png, int pixelWidth, int pixelHeight, double scaleFactor, int screenX, int screenY)
    {
        _png = png;

        Title = "Mitalia";
        IsAlwaysOnTop = true;
        IsTitleBarVisible = false;
        IsMaximizable = false;
        IsMinimizable = false;
        IsResizable = true;
        IsShownInSwitchers = false;
        ExtendsContentIntoTitleBar = true;

        var image = new Image { Stretch = Stretch.Uniform };
        // Decoding runs asynchronously while construction continues, and the image stays empty
        // until the bitmap is set.
        _ = LoadImageAsync(image, png);

        _closeButton = new Button
        {
            Content = new FontIcon { FontFamily = new FontFamily("Segoe MDL2 Assets"), Glyph = "\uE711", FontSize = 12 },
            Width = 28,
            Height = 28,
            Padding = new Thickness(0),
            Background = new SolidColorBrush(Windows.UI.Color.FromArgb(200, 30, 30, 30)),
            Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
            BorderBrush = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            CornerRadius = new CornerRadius(14),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(6),
            Opacity = 0,
        };
        _closeButton.Click += (_, _) => Close();

        _root = new Grid
        {
            Background = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 32, 32, 32)),
            BorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 90, 90, 90)),
            BorderThickness = new Thickness(1),
        };
        _root.Children.Add(image);
        _root.Children.Add(_closeButton);

        _root.PointerEntered += (_, _) => _closeButton.Opacity = 1;
        // During a drag the pointer can briefly leave the grid, so the button stays visible until
        // the drag ends.
        _root.PointerExited += (_, _) =>
        {
            if (!_dragging)
                _closeButton.Opacity = 0;
        };

        _root.PointerPressed += Root_PointerPressed;
        _root.PointerMoved += Root_PointerMoved;
        _root.PointerReleased += Root_PointerReleased;
        // Losing capture ends the drag just like a release does; the _dragging check turns any
        // second call into a no-op.
        _root.PointerCaptureLost += Root_PointerReleased;
        _root.PointerWheelChanged += Root_PointerWheelChanged;
        _root.KeyDown += Root_KeyDown;
        // A Grid takes keyboard focus only as a tab stop, and focusing it on Loaded lets KeyDown
        // see Esc and Ctrl+C without a click.
        _root.IsTabStop = true;
        _root.Loaded += (_, _) => _root.Focus(FocusState.Programmatic);

        Content = _root;

        // Fit the window within 70% of the work area of the screen it's opened on, keeping aspect ratio.
        double logicalWidth = pixelWidth / scaleFactor;
        double logicalHeight = pixelHeight / scaleFactor;
        // Math.Max avoids dividing by zero for a zero-height image.
        _aspect = logicalWidth / Math.Max(1, logicalHeight);
        var area = Microsoft.UI.Windowing.DisplayArea.GetFromPoint(new Windows.Graphics.PointInt32(screenX, screenY), Microsoft.UI.Windowing.DisplayAreaFallback.Primary);
        double maxLogicalWidth = area.WorkArea.Width / scaleFactor * 0.7;
        double maxLogicalHeight = area.WorkArea.Height / scaleFactor * 0.7;
        // A 2000x1000 image at scale 2 is 1000x500 logical. A 1920x1080 work area gives limits of
        // 672x378, so scale is min(1, 0.672, 0.756) = 0.672 and the window is 672x336. Smaller
        // images are never enlarged.
        double scale = Math.Min(1.0, Math.Min(maxLogicalWidth / logicalWidth, maxLogicalHeight / logicalHeight));
        // These minimum sizes can make the window's proportions differ from _aspect.
        Width = Math.Max(120, logicalWidth * scale);
        Height = Math.Max(80, logicalHeight * scale);

        this.Move(screenX, screenY);
    }

    private static async Task LoadImageAsync(Image image, MemoryStream png)
    {
        var bitmap = new BitmapImage();
        using var stream = new InMemoryRandomAccessStream();
        png.Position = 0;
        await stream.WriteAsync(png.ToArray().AsBuffer());
        // Writing leaves the position at the end, so it is rewound for the decoder to read from
        // the start.
        stream.Seek(0);
        await bitmap.SetSourceAsync(stream);
        image.Source = bitmap;
    }

    private void Root_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(null);
        if (!point.Properties.IsLeftButtonPressed)
            return;
        _dragAnchor = point.Position;
        _dragging = true;
        _root.CapturePointer(e.Pointer);
        e.Handled = true;
    }

    private void Root_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_dragging)
            return;
        var position = e.GetCurrentPoint(null).Position;
        // Translate the drag delta (in DIPs) into physical screen pixels for Move().
        double scale = _root.XamlRoot?.RasterizationScale ?? 1.0;
        // With RasterizationScale 1.5 and the pointer 10 DIPs right of the anchor, dx is 15
        // physical pixels.
        int dx = (int)Math.Round((position.X - _dragAnchor.X) * scale);
        int dy = (int)Math.Round((position.Y - _dragAnchor.Y) * scale);
        if (dx == 0 && dy == 0)
            return;
        // AppWindow.Position is in physical pixels, the same units as dx and dy.
        var pos = AppWindow.Position;
        this.Move(pos.X + dx, pos.Y + dy);
    }

    private void Root_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (!_dragging)
            return;
        _dragging = false;
        _root.ReleasePointerCapture(e.Pointer);
    }

    private void Root_PointerWheelChanged(object sender, PointerRoutedEventArgs e)
    {
        double delta = e.GetCurrentPoint(null).Properties.MouseWheelDelta;
        // Each notch zooms by 10 percent: a positive delta grows the window, and a negative or
        // zero delta shrinks it.
        double factor = delta > 0 ? 1.1 : 1.0 / 1.1;
        double newWidth = Math.Max(120, Width * factor);
        Width = newWidth;
        // Height follows width through _aspect, so from width 300 with aspect 2, one notch up
        // gives 330x165.
        Height = Math.Max(80, newWidth / _aspect);
        e.Handled = true;
    }

    private void Root_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Escape)
        {
            Close();
            e.Handled = true;
        }
        else if (e.Key == VirtualKey.C && InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down))
        {
            // Ctrl is detected by reading the Control key state on the current thread when C
            // arrives.
            CopyToClipboard();
            e.Handled = true;
        }
    }

    private void CopyToClipboard()
    {
        try
        {
            var stream = new InMemoryRandomAccessStream();
            _png.Position = 0;
            // The write is waited on synchronously so the stream is filled before the package
            // refers to it.
            stream.WriteAsync(_png.ToArray().AsBuffer()).AsTask().Wait();
            stream.Seek(0);
            var package = new DataPackage();
            package.SetBitmap(RandomAccessStreamReference.CreateFromStream(stream));
            Clipboard.SetContent(package);
        }
        catch
        {
        }
    }
}
