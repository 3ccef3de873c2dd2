using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;
using Mitalia.Utils;
using WinUIEx;

namespace Mitalia.Components.ScreenRecorder;

/// <summary>
/// A small borderless tool window that floats over a host window: owned by the host, topmost,
/// kept out of the taskbar and the Alt+Tab switcher, and by default left out of screen captures
/// so toolbars never show in a recording.
/// </summary>
public partial class RecorderToolWindow : WindowEx
{
    private const int GWL_STYLE = -16;
    private const int GWL_EXSTYLE = -20;
    private const int GWLP_HWNDPARENT = -8;
    private const int WS_POPUP = unchecked((int)0x80000000);
    private const int WS_OVERLAPPEDWINDOW = 0x00CF0000;
    private const int WS_EX_TOOLWINDOW = 0x00000080;
    private const int WS_EX_APPWINDOW = 0x00040000;
    private const int WS_EX_NOACTIVATE = 0x08000000;
    private static readonly IntPtr HWND_TOPMOST = new(-1);
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_NOACTIVATE = 0x0010;
    private const uint SWP_FRAMECHANGED = 0x0020;
    private const uint SWP_SHOWWINDOW = 0x0040;
    private const int SW_SHOWNOACTIVATE = 4;
    private const int SW_SHOW = 5;

    [StructLayout(LayoutKind.Sequential)]
    private struct RECT { public int Left; public int Top; public int Right; public int Bottom; }

    [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
    private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

    [DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
    private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);

    [DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll")]
    private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    [DllImport("user32.dll")]
    private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    /// <summary>
    /// Whether ShowFloating hides the window from screen capture (WindowCaptureExclusion).
    /// Windows that must appear in a recording, like the camera preview, return false.
    /// </summary>
    protected virtual bool ExcludeFromScreenCapture => true;

    /// <summary>
    /// Shows the window at (leftDip, topDip) relative to the host's top-left corner, sized
    /// width x height DIPs; DIPs become pixels through the host's XamlRoot.RasterizationScale.
    /// With makeHitTestOnly the window takes clicks but never activation, so the host keeps
    /// focus and its key handling.
    /// </summary>
    public void ShowFloating(IntPtr hostWindowHandle, double leftDip, double topDip, XamlRoot hostXamlRoot,
        double width, double height, bool makeHitTestOnly)
    {
        var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(this);
        double scale = hostXamlRoot?.RasterizationScale ?? 1.0;

        // An owned window always stays above its owner and goes away with it. The owner is
        // pointer-sized; 32-bit user32 has no SetWindowLongPtrW export.
        if (IntPtr.Size == 8)
            SetWindowLongPtr64(hwnd, GWLP_HWNDPARENT, hostWindowHandle);
        else
            SetWindowLong32(hwnd, GWLP_HWNDPARENT, hostWindowHandle.ToInt32());
        // Caption, frame and system buttons go: the window is only its content.
        int style = GetWindowLong(hwnd, GWL_STYLE);
        SetWindowLong32(hwnd, GWL_STYLE, (style & ~WS_OVERLAPPEDWINDOW) | WS_POPUP);
        int exStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
        exStyle = (exStyle | WS_EX_TOOLWINDOW) & ~WS_EX_APPWINDOW;
        exStyle = makeHitTestOnly ? exStyle | WS_EX_NOACTIVATE : exStyle & ~WS_EX_NOACTIVATE;
        SetWindowLong32(hwnd, GWL_EXSTYLE, exStyle);

        if (ExcludeFromScreenCapture)
        {
            WindowCaptureExclusion.ApplyToWindow(hwnd);
        }

        GetWindowRect(hostWindowHandle, out var host);
        int x = host.Left + (int)Math.Round(leftDip * scale);
        int y = host.Top + (int)Math.Round(topDip * scale);
        // Moved onto the host's monitor first, so a DPI change resizes the window before the
        // second call sets its final size.
        SetWindowPos(hwnd, HWND_TOPMOST, x, y, 0, 0, SWP_NOSIZE | SWP_NOACTIVATE | SWP_FRAMECHANGED);
        SetWindowPos(hwnd, HWND_TOPMOST, x, y, (int)Math.Round(width * scale), (int)Math.Round(height * scale),
            SWP_NOACTIVATE);
        ShowWindow(hwnd, makeHitTestOnly ? SW_SHOWNOACTIVATE : SW_SHOW);
    }

    /// <summary>
    /// Puts the window back on top of the topmost band without activating it, for when another
    /// topmost window (such as the overlay) was raised over it.
    /// </summary>
    public void BringToFront()
    {
        SetWindowPos(WinRT.Interop.WindowNative.GetWindowHandle(this), HWND_TOPMOST, 0, 0, 0, 0,
            SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE | SWP_SHOWWINDOW);
    }
}
