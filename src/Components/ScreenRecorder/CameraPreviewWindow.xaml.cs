/*
 * Shows the first video-capture device in a floating square window that the user can drag or
 * resize. ShowFloatingAsync shows the window first and then starts the camera. Frames arrive on
 * the reader's thread and are converted or copied to premultiplied BGRA. They are then handed to
 * the UI dispatcher, and a flag keeps just one frame in flight. Pointer handlers on the root grid
 * choose between resizing from an edge band and dragging, and move the native window with
 * SetWindowPos from screen-pixel deltas taken at press. The close paths set _closed before
 * teardown, so a camera start still in progress releases what it created.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media;
using Windows.Media.Capture;
using Windows.Media.Capture.Frames;
using Windows.Media.MediaProperties;

namespace Mitalia.Components.ScreenRecorder;

public sealed partial class CameraPreviewWindow : RecorderToolWindow
{
    /// <summary>
    /// Initial window size, and the fallback GetResizeDirection uses while RootGrid has not been
    /// laid out yet.
    /// </summary>
    public const double DefaultWidth = 120;
    public const double DefaultHeight = 120;
    /// <summary>
    /// Bounds for the square's side, applied to GetWindowRect values, which are screen pixels,
    /// during resize moves and the release snap.
    /// </summary>
    private const double MinSize = 120;
    private const double MaxSize = 800;
    /// <summary>
    /// Width of the edge band in RootGrid coordinates: a press within 10 of an edge resizes,
    /// anywhere else drags.
    /// </summary>
    private const double ResizeEdgeThreshold = 10;
    /// <summary>
    /// Passed as the insert-after handle, but every SetWindowPos call here also passes
    /// SWP_NOZORDER, so the z-order is left unchanged.
    /// </summary>
    private static readonly IntPtr HWND_TOP = IntPtr.Zero;
    private const int GWL_STYLE = -16;
    private const int GWL_EXSTYLE = -20;
    private const int WS_POPUP = unchecked((int)0x80000000);
    private const int WS_EX_TOOLWINDOW = 0x00000080;

    [StructLayout(LayoutKind.Sequential)]
    private struct MARGINS { public int Left; public int Right; public int Top; public int Bottom; }

    /// <summary>
    /// Field order matches the Win32 POINT that GetCursorPos fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct POINT { public int X; public int Y; }

    /// <summary>
    /// Field order Left, Top, Right, Bottom matches the Win32 RECT that GetWindowRect fills, so the
    /// width is Right - Left.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct RECT { public int Left; public int Top; public int Right; public int Bottom; }

    private MediaCapture? _mediaCapture;
    private MediaFrameReader? _frameReader;
    private SoftwareBitmapSource? _bitmapSource;
    private bool _isPreviewing;
    /// <summary>
    /// Set when a frame is taken and cleared only once the dispatcher has finished with it. Frames
    /// that arrive in between are dropped rather than queued.
    /// </summary>
    private bool _frameProcessing;
    /// <summary>
    /// Set by both close paths before teardown and read in InitializeCameraAsync's finally block.
    /// </summary>
    private bool _closed;

    protected override bool ExcludeFromScreenCapture => false;

    // Resize/drag state
    private bool _isResizing;
    /// <summary>
    /// Values from the press: which edge or corner is held, the cursor in screen pixels and the
    /// window rect. Every move is computed from these, so rounding does not build up between moves.
    /// </summary>
    private ResizeDirection _resizeDirection;
    private POINT _resizeStartCursorScreen;
    private double _resizeStartWidth;
    private double _resizeStartHeight;
    private double _resizeStartX;
    private double _resizeStartY;
    /// <summary>
    /// MinValue makes the first move of a resize pass the 32 ms throttle at once.
    /// </summary>
    private DateTime _lastResizeTime = DateTime.MinValue;
    private const int ResizeThrottleMs = 32;

    private bool _isDragging;
    private POINT _dragStartCursorScreen;
    private double _dragStartX;
    private double _dragStartY;
    /// <summary>
    /// Side length last sent to SetWindowPos. The press seeds it with the starting size, so a move
    /// that does not change the size sends nothing; the release resets it to 0.
    /// </summary>
    private int _lastResizeSize;

    private enum ResizeDirection { None, TopLeft, TopRight, BottomLeft, BottomRight, Top, Bottom, Left, Right }

    public CameraPreviewWindow()
    {
        InitializeComponent();
        this.Width = DefaultWidth;
        this.Height = DefaultHeight;

        WinRT.Interop.WindowNative.GetWindowHandle(this);
    }

    /// <summary>
    /// Keeps the rounded corners in proportion to the size. For example, a 120x300 container gets a
    /// radius of 120 / 6 = 20, and its clip is set to the full new rectangle.
    /// </summary>
    private void CameraContainer_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (CameraContainer == null) return;

        var newWidth = e.NewSize.Width;
        var newHeight = e.NewSize.Height;

        // Zero or negative sizes, as seen before layout, are skipped so neither the radius nor the
        // clip is set to zero.
        if (newWidth <= 0 || newHeight <= 0) return;

        // Set corner radius to 1/6 of size (Teams-style rounded rectangle)
        var cornerRadius = Math.Min(newWidth, newHeight) / 6.0;
        CameraPreviewBorder.CornerRadius = new CornerRadius(cornerRadius);

        // Clip the entire container to its bounds
        CameraContainer.Clip = new Microsoft.UI.Xaml.Media.RectangleGeometry
        {
            Rect = new Windows.Foundation.Rect(0, 0, newWidth, newHeight)
        };
    }

    /// <summary>
    /// The window is shown at the default size before the camera starts, so it is on screen while
    /// devices are enumerated. The returned task completes once frames are flowing or a placeholder
    /// message is shown, because InitializeCameraAsync catches its own errors.
    /// </summary>
    public async Task ShowFloatingAsync(IntPtr hostWindowHandle, double leftDip, double topDip,
        Microsoft.UI.Xaml.XamlRoot hostXamlRoot)
    {
        ShowFloating(hostWindowHandle, leftDip, topDip, hostXamlRoot,
            DefaultWidth, DefaultHeight,
            makeHitTestOnly: false);

        await InitializeCameraAsync();
    }

    public async Task CloseFloatingAsync()
    {
        // Set before the stop, so a start still awaiting in InitializeCameraAsync releases in its
        // finally block whatever it creates after this stop has run.
        _closed = true;
        await StopPreviewAsync();
        Close();
    }

    /// <summary>
    /// Synchronous close. _isPreviewing is cleared first so that frame callbacks already queued on
    /// the dispatcher skip SetBitmapAsync. The reader is disposed without awaiting StopAsync.
    /// </summary>
    public void CloseSync()
    {
        _closed = true;
        _isPreviewing = false;
        StopPreviewSync();
        base.Close();
    }

    /// <summary>
    /// Unsubscribes each event before disposing its object, then nulls the field, so a second call
    /// finds nothing left to release. It runs from CloseSync and from InitializeCameraAsync's
    /// finally block after a close.
    /// </summary>
    private void StopPreviewSync()
    {
        if (_frameReader != null)
        {
            _frameReader.FrameArrived -= FrameReader_FrameArrived;
            _frameReader.Dispose();
            _frameReader = null;
        }

        if (_mediaCapture != null)
        {
            _mediaCapture.Failed -= MediaCapture_Failed;
            _mediaCapture.Dispose();
            _mediaCapture = null;
        }

        _bitmapSource = null;
        
        // Clear the image source to release COM references
        try
        {
            if (CameraPreview != null)
            {
                CameraPreview.Source = null;
            }
        }
        catch
        {
            // Ignore cleanup errors
        }
    }

    /// <summary>
    /// Enumerates capture devices, initializes MediaCapture on the first one and creates a BGRA
    /// frame reader on a preview or record stream, then starts it. Each failure point shows a
    /// placeholder message instead of throwing.
    /// </summary>
    private async Task InitializeCameraAsync()
    {
        try
        {
            var videoDevices = await Windows.Devices.Enumeration.DeviceInformation
                .FindAllAsync(Windows.Devices.Enumeration.DeviceClass.VideoCapture);

            if (videoDevices.Count == 0)
            {
                ShowPlaceholder("No camera found");
                return;
            }

            var videoDevice = videoDevices.First();

            _mediaCapture = new MediaCapture();
            // Asks for frames in CPU memory, where FrameReader_FrameArrived reads them as a
            // SoftwareBitmap.
            var settings = new MediaCaptureInitializationSettings
            {
                VideoDeviceId = videoDevice.Id,
                StreamingCaptureMode = StreamingCaptureMode.Video,
                MemoryPreference = MediaCaptureMemoryPreference.Cpu,
            };

            await _mediaCapture.InitializeAsync(settings);
            // Subscribed only after InitializeAsync succeeds; both stop methods unsubscribe before
            // disposing.
            _mediaCapture.Failed += MediaCapture_Failed;

            // Takes the first stream in the dictionary's order that is either preview or record.
            // Whichever comes first is used.
            var frameSource = _mediaCapture.FrameSources.Values
                .FirstOrDefault(s => s.Info.MediaStreamType == MediaStreamType.VideoPreview
                                  || s.Info.MediaStreamType == MediaStreamType.VideoRecord);

            if (frameSource == null)
            {
                ShowPlaceholder("No video source");
                return;
            }

            _bitmapSource = new SoftwareBitmapSource();
            CameraPreview.Source = _bitmapSource;

            // Bgra8 is requested here, yet the frame handler still converts whenever the format or
            // the alpha mode differs.
            _frameReader = await _mediaCapture.CreateFrameReaderAsync(frameSource,
                MediaEncodingSubtypes.Bgra8);
            _frameReader.FrameArrived += FrameReader_FrameArrived;

            var status = await _frameReader.StartAsync();
            // Only a Success status sets _isPreviewing. Otherwise the frame handler ignores every
            // frame.
            if (status == MediaFrameReaderStartStatus.Success)
            {
                _isPreviewing = true;
                PlaceholderGrid.Visibility = Visibility.Collapsed;
            }
            else
            {
                ShowPlaceholder("Could not start camera");
            }
        }
        catch (UnauthorizedAccessException)
        {
            ShowPlaceholder("Camera access denied");
        }
        catch (Exception)
        {
            ShowPlaceholder("Camera error");
        }
        finally
        {
            // Closed while the camera was starting: the stop found nothing yet, so what this
            // start created is released here.
            if (_closed)
                StopPreviewSync();
        }
    }

    /// <summary>
    /// Runs on the frame reader's thread, not the UI thread. Frames are dropped while one is still
    /// being displayed, before preview has started or after it has stopped, and during a resize or
    /// drag.
    /// </summary>
    private void FrameReader_FrameArrived(MediaFrameReader sender, MediaFrameArrivedEventArgs args)
    {
        if (_frameProcessing || !_isPreviewing || _bitmapSource == null) return;

        // Skip frames during resize/drag to avoid D2DERR_POP_CALL_DID_NOT_MATCH_PUSH
        // (the swap chain can be mid-resize at the exact moment we write the surface)
        if (_isResizing || _isDragging) return;

        _frameProcessing = true;

        try
        {
            // TryAcquireLatestFrame can return null, which the null-conditional chain turns into a
            // null bitmap and an early exit.
            using (var frame = sender.TryAcquireLatestFrame())
            {
                var softwareBitmap = frame?.VideoMediaFrame?.SoftwareBitmap;
                if (softwareBitmap == null)
                {
                    _frameProcessing = false;
                    return;
                }

                // Both Convert and Copy produce a separate bitmap, so displayBitmap stays valid
                // after the using block disposes the frame and before the queued callback runs.
                SoftwareBitmap displayBitmap;
                if (softwareBitmap.BitmapPixelFormat != BitmapPixelFormat.Bgra8 ||
                    softwareBitmap.BitmapAlphaMode != BitmapAlphaMode.Premultiplied)
                {
                    displayBitmap = SoftwareBitmap.Convert(softwareBitmap,
                        BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
                }
                else
                {
                    displayBitmap = SoftwareBitmap.Copy(softwareBitmap);
                }

                // The queued callback owns displayBitmap. Its finally block disposes the bitmap
                // and clears _frameProcessing, which lets the next frame through.
                DispatcherQueue.TryEnqueue(async () =>
                {
                    try
                    {
                        // Checked again because a stop can clear the source or _isPreviewing
                        // between queueing and running.
                        if (_bitmapSource != null && _isPreviewing)
                            await _bitmapSource.SetBitmapAsync(displayBitmap);
                    }
                    catch { /* ignore disposed source */ }
                    finally
                    {
                        displayBitmap?.Dispose();
                        _frameProcessing = false;
                    }
                });
            }
        }
        catch
        {
            // Reopens the gate when an exception is thrown before the callback has been queued.
            _frameProcessing = false;
        }
    }

    /// <summary>
    /// Failed is raised off the UI thread, so the placeholder update is queued onto the dispatcher.
    /// </summary>
    private void MediaCapture_Failed(MediaCapture sender, MediaCaptureFailedEventArgs errorEventArgs)
    {
        this.DispatcherQueue.TryEnqueue(() =>
        {
            ShowPlaceholder("Camera disconnected");
        });
    }

    private void ShowPlaceholder(string message)
    {
        PlaceholderText.Text = message;
        PlaceholderGrid.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Clears _isPreviewing first so the frame handler and any queued callbacks stop writing. Each
    /// component is then stopped, unsubscribed and disposed, in the order reader then capture.
    /// </summary>
    private async Task StopPreviewAsync()
    {
        _isPreviewing = false;

        if (_frameReader != null)
        {
            _frameReader.FrameArrived -= FrameReader_FrameArrived;
            await _frameReader.StopAsync();
            _frameReader.Dispose();
            _frameReader = null;
        }

        if (_mediaCapture != null)
        {
            _mediaCapture.Failed -= MediaCapture_Failed;
            _mediaCapture.Dispose();
            _mediaCapture = null;
        }

        _bitmapSource = null;
        CameraPreview.Source = null;
    }

    #region Mouse Resize & Drag

    private void RootGrid_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        UpdateCursorForPosition(e.GetCurrentPoint(RootGrid).Position);
    }

    /// <summary>
    /// During a resize or drag the pointer is captured and can leave the grid, so the resize cursor
    /// is kept until release.
    /// </summary>
    private void RootGrid_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        if (!_isResizing && !_isDragging)
        {
            RootGrid.ResetCursor();
        }
    }

    [DllImport("user32.dll")]
    private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

    [DllImport("user32.dll")]
    private static extern bool GetCursorPos(out POINT lpPoint);

    [DllImport("user32.dll")]
    private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
        int X, int Y, int cx, int cy, uint uFlags);

    [DllImport("user32.dll")]
    private static extern bool SetCursorPos(int X, int Y);

    [DllImport("user32.dll")]
    private static extern IntPtr LoadCursor(IntPtr hInstance, int lpCursorName);

    [DllImport("user32.dll")]
    private static extern IntPtr SetCursor(IntPtr hCursor);

    /// <summary>
    /// Standard Win32 SetWindowPos flag values.
    /// </summary>
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOACTIVATE = 0x0010;
    private const uint SWP_NOZORDER = 0x0004;
    private const uint SWP_NOREDRAW = 0x0008;
    private const uint SWP_DEFERERASE = 0x2000;

    private void RootGrid_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        var position = e.GetCurrentPoint(RootGrid).Position;

        // Screen coordinates from GetCursorPos are used rather than e's position, because a top or
        // left resize and every drag move the window itself. That would shift any coordinates
        // taken relative to the grid.
        if (_isResizing)
        {
            // Get total cursor displacement from start (screen coordinates)
            GetCursorPos(out POINT cursorScreen);
            var totalDx = cursorScreen.X - _resizeStartCursorScreen.X;
            var totalDy = cursorScreen.Y - _resizeStartCursorScreen.Y;

            // Start from the larger starting dimension for uniform square enforcement
            var startSize = (int)Math.Max(_resizeStartWidth, _resizeStartHeight);

            // For corner resizes, use both dx and dy to determine the new size
            int sizeDelta = 0;
            var adjustX = false;
            var adjustY = false;

            // Corners take whichever outward component is larger. For example, on BottomLeft with
            // dx = -30 and dy = 10, sizeDelta = max(30, 10) = 30. The adjustX/adjustY flags mark
            // edges whose origin must move.
            switch (_resizeDirection)
            {
                case ResizeDirection.BottomRight:
                    sizeDelta = Math.Max(totalDx, totalDy);
                    break;
                case ResizeDirection.BottomLeft:
                    sizeDelta = Math.Max(-totalDx, totalDy);
                    adjustX = true;
                    break;
                case ResizeDirection.TopRight:
                    sizeDelta = Math.Max(totalDx, -totalDy);
                    adjustY = true;
                    break;
                case ResizeDirection.TopLeft:
                    sizeDelta = Math.Max(-totalDx, -totalDy);
                    adjustX = true;
                    adjustY = true;
                    break;
                case ResizeDirection.Left:
                case ResizeDirection.Right:
                    sizeDelta = _resizeDirection == ResizeDirection.Right ? totalDx : -totalDx;
                    adjustX = _resizeDirection == ResizeDirection.Left;
                    break;
                case ResizeDirection.Top:
                case ResizeDirection.Bottom:
                    sizeDelta = _resizeDirection == ResizeDirection.Bottom ? totalDy : -totalDy;
                    adjustY = _resizeDirection == ResizeDirection.Top;
                    break;
            }

            // For example, a start size of 150 with a delta of -50 gives 100, which the clamp
            // raises to 120; 780 plus 40 clamps to 800.
            var newSize = Math.Clamp(startSize + sizeDelta, (int)MinSize, (int)MaxSize);

            // Calculate position adjustment for top/left edge resizes
            var newX = (int)_resizeStartX;
            var newY = (int)_resizeStartY;
            if (adjustX)
            {
                // Moves the origin by the size change so the opposite edge stays put. For example,
                // when a 200 start grows to 230 on a left resize, newX = startX - 30.
                newX = (int)_resizeStartX + (startSize - newSize);
            }
            if (adjustY)
            {
                newY = (int)_resizeStartY + (startSize - newSize);
            }

            // Throttle: only call SetWindowPos at max once per 32ms (~30 FPS)
            // This reduces D2D surface recreations that crash WinUI's compositor
            var now = DateTime.UtcNow;
            // A move is sent only if at least 32 ms have passed and the size has changed. Moves
            // that fall inside the window are dropped, not queued, so the size can lag behind the
            // cursor. The release applies the size at the cursor and settles the final size.
            if ((now - _lastResizeTime).TotalMilliseconds >= ResizeThrottleMs &&
                newSize != _lastResizeSize)
            {
                var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(this);
                // Resize and reposition in one call to avoid two D2D surface recreations
                // SWP_DEFERERASE defers erase until after drawing completes - reduces flicker
                SetWindowPos(hwnd, HWND_TOP,
                    newX, newY,
                    newSize, newSize,
                    SWP_NOREDRAW | SWP_DEFERERASE | SWP_NOACTIVATE | SWP_NOZORDER);
                _lastResizeTime = now;
                _lastResizeSize = newSize;
            }

            // Marked handled so the move does not bubble past the grid while a resize is in
            // progress.
            e.Handled = true;
        }
        else if (_isDragging)
        {
            // Get total cursor displacement from start (screen coordinates)
            GetCursorPos(out POINT cursorScreen);
            // The displacement is measured from the press, and the window goes to its press
            // position plus that offset. SWP_NOSIZE makes the zero width and height be ignored.
            var dx = cursorScreen.X - _dragStartCursorScreen.X;
            var dy = cursorScreen.Y - _dragStartCursorScreen.Y;

            // Move window to new position
            var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(this);
            SetWindowPos(hwnd, HWND_TOP,
                (int)_dragStartX + dx,
                (int)_dragStartY + dy,
                0, 0, SWP_NOACTIVATE | SWP_NOZORDER | SWP_NOSIZE);

            e.Handled = true;
        }
        else
        {
            // With no button held, only the cursor shape follows the pointer.
            UpdateCursorForPosition(position);
        }
    }

    /// <summary>
    /// Brings the window to the front, then uses the edge band to choose between a resize and a
    /// drag. It records the screen cursor and window rect that all later moves are measured
    /// against, and captures the pointer so moves keep arriving when the cursor outruns the window.
    /// </summary>
    private void RootGrid_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        BringToFront();

        var position = e.GetCurrentPoint(RootGrid).Position;
        var direction = GetResizeDirection(position);

        // Get cursor position in screen coordinates
        GetCursorPos(out POINT cursorScreen);

        var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(this);

        if (direction != ResizeDirection.None)
        {
            // Start resizing
            _isResizing = true;
            _resizeDirection = direction;
            _resizeStartCursorScreen = cursorScreen;

            // Get window rect in screen coordinates
            if (GetWindowRect(hwnd, out var rect))
            {
                _resizeStartX = rect.Left;
                _resizeStartY = rect.Top;
                _resizeStartWidth = rect.Right - rect.Left;
                _resizeStartHeight = rect.Bottom - rect.Top;
                // Initialize last resize size to current size to prevent flickering
                _lastResizeSize = (int)Math.Max(_resizeStartWidth, _resizeStartHeight);
            }

            RootGrid.CapturePointer(e.Pointer);
            e.Handled = true;
        }
        else
        {
            // Start dragging
            _isDragging = true;
            _dragStartCursorScreen = cursorScreen;

            // Get window rect in screen coordinates
            if (GetWindowRect(hwnd, out var rect))
            {
                _dragStartX = rect.Left;
                _dragStartY = rect.Top;
            }

            RootGrid.CapturePointer(e.Pointer);
            e.Handled = true;
        }
    }

    private void RootGrid_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(this);

        if (_isResizing)
        {
            // The throttle may have dropped the last moves, so the size at the cursor is applied
            // first; then the final snap ensures an exact square at the final position.
            _lastResizeTime = DateTime.MinValue;
            // _isResizing is still true here, so the move handler uses the press-time anchors. The
            // throttle is open, but the handler still sends nothing if the size equals
            // _lastResizeSize.
            RootGrid_PointerMoved(sender, e);
            if (GetWindowRect(hwnd, out var rect))
            {
                var finalWidth = rect.Right - rect.Left;
                var finalHeight = rect.Bottom - rect.Top;
                // Snaps to a square of the larger side at the window's current origin. For
                // example, a 231x230 rect becomes 231x231. SWP_NOREDRAW is left out so this last
                // size repaints.
                var finalSize = Math.Clamp((int)Math.Max(finalWidth, finalHeight), (int)MinSize, (int)MaxSize);
                SetWindowPos(hwnd, HWND_TOP,
                    rect.Left, rect.Top,
                    finalSize, finalSize,
                    SWP_DEFERERASE | SWP_NOACTIVATE | SWP_NOZORDER);
            }

            _isResizing = false;
            _resizeDirection = ResizeDirection.None;
            _lastResizeSize = 0;  // Reset for next resize session
            RootGrid.ReleasePointerCapture(e.Pointer);
            e.Handled = true;
        }
        else if (_isDragging)
        {
            // A drag needs no final step, because each move already placed the window exactly.
            _isDragging = false;
            RootGrid.ReleasePointerCapture(e.Pointer);
            e.Handled = true;
        }
    }

    /// <summary>
    /// The corner and edge bands get diagonal or straight resize arrows; the interior gets SizeAll,
    /// because a press there starts a drag.
    /// </summary>
    private void UpdateCursorForPosition(Windows.Foundation.Point position)
    {
        var direction = GetResizeDirection(position);

        var shape = direction switch
        {
            ResizeDirection.TopLeft or ResizeDirection.BottomRight => InputSystemCursorShape.SizeNorthwestSoutheast,
            ResizeDirection.TopRight or ResizeDirection.BottomLeft => InputSystemCursorShape.SizeNortheastSouthwest,
            ResizeDirection.Top or ResizeDirection.Bottom => InputSystemCursorShape.SizeNorthSouth,
            ResizeDirection.Left or ResizeDirection.Right => InputSystemCursorShape.SizeWestEast,
            _ => InputSystemCursorShape.SizeAll
        };
        RootGrid.SetCursor(shape);
    }

    /// <summary>
    /// Corners are checked before edges, so (5, 5) is TopLeft rather than Top. At width 120, right
    /// is true only when X &gt; 110. The default size stands in while ActualWidth or ActualHeight
    /// is still 0.
    /// </summary>
    private ResizeDirection GetResizeDirection(Windows.Foundation.Point position)
    {
        var width = RootGrid.ActualWidth > 0 ? RootGrid.ActualWidth : DefaultWidth;
        var height = RootGrid.ActualHeight > 0 ? RootGrid.ActualHeight : DefaultHeight;

        var left = position.X < ResizeEdgeThreshold;
        var right = position.X > width - ResizeEdgeThreshold;
        var top = position.Y < ResizeEdgeThreshold;
        var bottom = position.Y > height - ResizeEdgeThreshold;

        // Corners first
        if (top && left) return ResizeDirection.TopLeft;
        if (top && right) return ResizeDirection.TopRight;
        if (bottom && left) return ResizeDirection.BottomLeft;
        if (bottom && right) return ResizeDirection.BottomRight;

        // Edges - all sides
        if (top) return ResizeDirection.Top;
        if (bottom) return ResizeDirection.Bottom;
        if (left) return ResizeDirection.Left;
        if (right) return ResizeDirection.Right;

        return ResizeDirection.None;
    }

    #endregion
}
