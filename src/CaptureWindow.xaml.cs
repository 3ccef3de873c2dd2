/*
 * Provides a full-screen capture overlay for one monitor. It hosts a SnipLayout as its content and
 * re-raises that layout's selection, stroke and recording events as its own. It also wraps its own
 * window handle in a FullScreenWindow that switches between clickable and click-through modes.
 * Show must be called with a monitor handle before use, since it places the window and records
 * which monitor it covers. The overlay listens to the shared VideoRecordViewModel and goes
 * click-through once recording starts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.UI.Xaml.Media.Imaging;
using Mitalia.Components.UI.WinAPI;
using Mitalia.Contracts.Services;
using Mitalia.Pages;
using Mitalia.ViewModels;
using Windows.Foundation;
using WinUIEx;

namespace Mitalia;

public sealed partial class CaptureWindow : WindowEx, IDisposable
{
    private FullScreenWindow? fullscreen;
    private readonly IScreenService screenService;
    private SnipLayout? content;

    [DllImport("User32.dll")]
    private static extern uint GetDpiForWindow(nint hWnd);

    [DllImport("user32.dll")]
    private static extern bool GetMonitorInfo(nint hMonitor, ref FullScreenWindow.MONITORINFO lpmi);

    public event EventHandler? CloseRequested;

    public event EventHandler? SelectionStarted;

    public event EventHandler<Rect>? SelectionChanged;

    public event EventHandler? FirstStrokeCommitted;

    public event EventHandler? ScreenRecordingStarted;

    public CaptureWindow()
    {
        InitializeComponent();
        content = new SnipLayout(this);
        Content = content;
        fullscreen = new FullScreenWindow(WindowExtensions.GetWindowHandle(this));
        screenService = App.GetService<IScreenService>();
        // The view model is a singleton, so Close removes this subscription before Dispose sets
        // fullscreen to null. The handler dereferences fullscreen, so the order matters.
        App.GetService<VideoRecordViewModel>().PropertyChanged += CaptureWindow_ModeChanged;

        // Each activation re-applies topmost to the floating bars, and any exception from that
        // call is ignored.
        Activated += (s, e) =>
        {
            try
            {
                content?.ReassertFloatingBarsTopmost();
            }
            catch
            {
            }
        };

        content.SelectionStarted += (s, e) => SelectionStarted?.Invoke(this, EventArgs.Empty);
        content.SelectionChanged += (s, rect) => SelectionChanged?.Invoke(this, rect);
        content.FirstStrokeCommitted += (s, e) => FirstStrokeCommitted?.Invoke(this, EventArgs.Empty);
        content.ScreenRecordingStarted += (s, e) => ScreenRecordingStarted?.Invoke(this, EventArgs.Empty);
    }

    public void EnableOverlayClicks()
    {
        fullscreen?.MakeClickable();
    }

    public void EnableOverlayClickThrough()
    {
        fullscreen?.MakeTransparent();
    }

    public void EnableOverlayClickableNotTopMost()
    {
        fullscreen?.MakeClickableNotTopMost();
    }

    private void CaptureWindow_ModeChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "IsRecording" && App.GetService<VideoRecordViewModel>().IsRecording)
        {
            fullscreen!.MakeTransparent();
        }
    }

    /// <summary>
    /// Only drops references. Afterwards, members that use content! or fullscreen! throw, and the
    /// members using ?. do nothing.
    /// </summary>
    public void Dispose()
    {
        fullscreen = null;
        content = null;
        Content = null;
    }

    public void Show(nint screenHandle)
    {
        screenService.SetPositionOnMonitor(this, screenHandle);
        fullscreen!.monitorHandle = screenHandle;
        fullscreen.MakeFullScreen();
        WindowExtensions.Show(this);
    }

    public new void Close()
    {
        App.GetService<VideoRecordViewModel>().PropertyChanged -= CaptureWindow_ModeChanged;
        WindowExtensions.Hide(this);
        Dispose();
        base.Close();
    }

    /// <summary>
    /// Divides the window DPI by the 96 baseline; for example, 144 DPI gives 1.5.
    /// </summary>
    public double GetScaleFactor()
    {
        nint hWnd = WinRT.Interop.WindowNative.GetWindowHandle(this);
        return GetDpiForWindow(hWnd) / 96d;
    }

    public void SetScreenshotImage(BitmapSource bitmapImage, double scaleFactor)
    {
        content!.scaleFactor = scaleFactor;
        content.SetScreenshotImage(bitmapImage);
    }

    public SnipLayout GetContent()
    {
        return content!;
    }

    public void SetInteractionEnabled(bool enabled)
    {
        content!.SetInteractionEnabled(enabled);
    }

    public void ClearSelection()
    {
        content!.ClearSelection();
    }

    /// <summary>
    /// Returns the covered monitor's top-left corner in virtual-screen coordinates, for example
    /// (-1920, 0) for a monitor to the left of the primary. cbSize must be set for GetMonitorInfo
    /// to succeed. The method returns (0, 0) when no monitor was set or the call fails.
    /// </summary>
    public Point GetMonitorOrigin()
    {
        nint monitorHandle = fullscreen?.monitorHandle ?? IntPtr.Zero;
        if (monitorHandle == IntPtr.Zero)
        {
            return new Point(0, 0);
        }

        var monitorInfo = new FullScreenWindow.MONITORINFO
        {
            cbSize = (uint)Marshal.SizeOf<FullScreenWindow.MONITORINFO>()
        };
        if (GetMonitorInfo(monitorHandle, ref monitorInfo))
        {
            return new Point(monitorInfo.rcMonitor.Left, monitorInfo.rcMonitor.Top);
        }

        return new Point(0, 0);
    }

    /// <summary>
    /// Only raises CloseRequested; subscribers do the actual closing.
    /// </summary>
    public void RequestCloseAll()
    {
        CloseRequested?.Invoke(this, EventArgs.Empty);
    }
}
