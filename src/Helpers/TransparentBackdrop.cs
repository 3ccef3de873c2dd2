/*
 * Makes a WinUI window's backdrop see-through. The composition brush is fully transparent, DWM
 * gets zero frame margins and blur-behind for a region outside the client area, and the window's
 * GDI background is painted black. OnTargetConnected applies this and paints once. A message
 * monitor then repaints black on each WM_ERASEBKGND and reapplies the DWM settings whenever
 * composition changes. OnTargetDisconnected disposes the monitor and brushes, including the cached
 * GDI black brush that the first paint and later erase messages share.
 */
using System.Runtime.InteropServices;
using WinUIEx;
using WinUIEx.Messaging;

namespace Mitalia.Helpers;
public class TransparentBackdrop : CompositionBrushBackdrop
{
    private const uint WM_ERASEBKGND = 0x0014;
    private const uint WM_DWMCOMPOSITIONCHANGED = 0x031E;

    private const uint DWM_BB_ENABLE = 0x00000001;
    private const uint DWM_BB_BLURREGION = 0x00000002;

    [DllImport("dwmapi.dll")]
    private static extern int DwmExtendFrameIntoClientArea(nint hwnd, ref MARGINS pMarInset);

    [DllImport("dwmapi.dll")]
    private static extern int DwmEnableBlurBehindWindow(nint hwnd, ref DWM_BLURBEHIND blurBehind);

    [DllImport("gdi32.dll")]
    private static extern nint CreateRectRgn(int left, int top, int right, int bottom);

    [DllImport("gdi32.dll")]
    private static extern nint CreateSolidBrush(uint color);

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(nint handle);

    [DllImport("user32.dll")]
    private static extern nint GetDC(nint hwnd);

    [DllImport("user32.dll")]
    private static extern int ReleaseDC(nint hwnd, nint hdc);

    [DllImport("user32.dll")]
    private static extern bool GetClientRect(nint hwnd, out RECT rect);

    [DllImport("user32.dll")]
    private static extern int FillRect(nint hdc, ref RECT rect, nint brush);

    private WindowMessageMonitor? _windowMessageMonitor;
    private Windows.UI.Composition.CompositionColorBrush? _alphaBrush;
    private nint _blackBrush = nint.Zero;

    /// <summary>
    /// The transparent colour brush is kept in a field so it can be disposed on disconnect.
    /// </summary>
    protected override Windows.UI.Composition.CompositionBrush CreateBrush(Windows.UI.Composition.Compositor compositor)
    {
        _alphaBrush = compositor.CreateColorBrush(Microsoft.UI.Colors.Transparent);
        return _alphaBrush;
    }

    protected override void OnTargetConnected(Microsoft.UI.Composition.ICompositionSupportsSystemBackdrop connectedTarget, Microsoft.UI.Xaml.XamlRoot xamlRoot)
    {
        // The AppWindowId value serves directly as the Win32 window handle for the message
        // monitor, the DWM calls and GetDC.
        var windowHandle = (nint)xamlRoot.ContentIslandEnvironment.AppWindowId.Value;
        _windowMessageMonitor = new WindowMessageMonitor(windowHandle);
        _windowMessageMonitor.WindowMessageReceived += WindowMessageMonitor_WindowMessageReceived;
        SetWindowStyle(windowHandle);

        base.OnTargetConnected(connectedTarget, xamlRoot);

        // A direct paint right after connecting covers the client area without waiting for an
        // erase message. The DC is released in finally even if filling throws.
        var hdc = GetDC(windowHandle);
        if (hdc != nint.Zero)
        {
            try
            {
                FillBackgroundWithBlack(windowHandle, hdc);
            }
            finally
            {
                ReleaseDC(windowHandle, hdc);
            }
        }
    }

    protected override void OnTargetDisconnected(Microsoft.UI.Composition.ICompositionSupportsSystemBackdrop disconnectedTarget)
    {
        // The monitor is disposed first, so no erase message reaches FillBackgroundWithBlack while
        // its brush is being deleted below.
        _windowMessageMonitor?.Dispose();
        _windowMessageMonitor = null;

        var previousBrush = disconnectedTarget.SystemBackdrop;
        disconnectedTarget.SystemBackdrop = null;
        previousBrush?.Dispose();

        _alphaBrush?.Dispose();
        _alphaBrush = null;

        // The GDI brush is deleted only here; FillBackgroundWithBlack recreates it if the backdrop
        // is connected again.
        if (_blackBrush != nint.Zero)
        {
            DeleteObject(_blackBrush);
            _blackBrush = nint.Zero;
        }

        base.OnTargetDisconnected(disconnectedTarget);
    }

    private static void SetWindowStyle(nint windowHandle)
    {
        // All-zero margins extend the DWM frame into the client area by nothing.
        var margins = new MARGINS();
        DwmExtendFrameIntoClientArea(windowHandle, ref margins);

        // This 1×1 region at negative coordinates lies outside the client area, so blur-behind is
        // enabled without any visible blurred pixels. The handle is deleted in finally once the
        // call returns, and a zero handle is skipped.
        var blurRegion = CreateRectRgn(-2, -2, -1, -1);
        try
        {
            DWM_BLURBEHIND blurBehind = new()
            {
                dwFlags = DWM_BB_ENABLE | DWM_BB_BLURREGION,
                fEnable = true,
                hRgnBlur = blurRegion
            };

            DwmEnableBlurBehindWindow(windowHandle, ref blurBehind);
        }
        finally
        {
            if (blurRegion != nint.Zero)
            {
                DeleteObject(blurRegion);
            }
        }
    }

    private bool FillBackgroundWithBlack(nint windowHandle, nint hdc)
    {
        // If the client rectangle can't be read, nothing is painted, and false tells the erase
        // handler to leave the message unhandled.
        if (!GetClientRect(windowHandle, out var rect))
        {
            return false;
        }
        if (_blackBrush == nint.Zero)
        {
            // COLORREF 0 is black. The brush is created once and reused until disconnect.
            _blackBrush = CreateSolidBrush(0);
        }

        FillRect(hdc, ref rect, _blackBrush);
        return true;
    }

    private void WindowMessageMonitor_WindowMessageReceived(object? sender, WindowMessageEventArgs e)
    {
        if (e.Message.MessageId == WM_ERASEBKGND)
        {
            // For WM_ERASEBKGND the wParam carries the device context to paint into.
            var hdc = (nint)e.Message.WParam;
            if (FillBackgroundWithBlack(e.Message.Hwnd, hdc))
            {
                // A nonzero result tells Windows the background was erased, so default erasing is
                // skipped.
                e.Result = 1;
                e.Handled = true;
            }
        }
        else if (e.Message.MessageId == WM_DWMCOMPOSITIONCHANGED)
        {
            var windowHandle = e.Message.Hwnd;
            // The frame and blur-behind settings are applied again after each composition change,
            // and the message is marked handled with result 0.
            SetWindowStyle(windowHandle);

            e.Handled = true;
            e.Result = 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct MARGINS
    {
        public int cxLeftWidth;
        public int cxRightWidth;
        public int cyBottomHeight;
        public int cyTopHeight;
    }

    /// <summary>
    /// This mirrors the Win32 DWM_BLURBEHIND struct, with the bool fields marshalled as 4-byte
    /// Win32 BOOLs. fTransitionOnMaximized stays false because it is never set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct DWM_BLURBEHIND
    {
        public uint dwFlags;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fEnable;

        public nint hRgnBlur;

        [MarshalAs(UnmanagedType.Bool)]
        public bool fTransitionOnMaximized;
    }

    /// <summary>
    /// GetClientRect fills this Win32 RECT; for a client rectangle Left and Top are 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
