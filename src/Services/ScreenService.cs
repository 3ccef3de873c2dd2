using System.Runtime.InteropServices;
using Mitalia.Components.UI.WinAPI;
using Mitalia.Contracts.Services;
using Windows.Graphics;

namespace Mitalia.Services;

/// <summary>
/// Monitor facts from Win32: where a monitor lies, its DPI, and which one holds the cursor.
/// </summary>
public class ScreenService : IScreenService
{
    private const int MDT_EFFECTIVE_DPI = 0;
    private const uint MONITOR_DEFAULTTONEAREST = 0x00000002;

    [StructLayout(LayoutKind.Sequential)]
    private struct POINT
    {
        public int X;
        public int Y;
    }

    [DllImport("user32.dll")]
    private static extern bool GetMonitorInfo(nint hMonitor, ref FullScreenWindow.MONITORINFO lpmi);

    [DllImport("user32.dll")]
    private static extern bool GetCursorPos(out POINT lpPoint);

    [DllImport("user32.dll")]
    private static extern nint MonitorFromPoint(POINT pt, uint dwFlags);

    [DllImport("shcore.dll")]
    private static extern int GetDpiForMonitor(nint hmonitor, int dpiType, out uint dpiX, out uint dpiY);

    /// <summary>
    /// Moves and sizes the window to the monitor's full rectangle in physical pixels. An unknown
    /// handle leaves the window where it is.
    /// </summary>
    public void SetPositionOnMonitor(CaptureWindow window, nint handle)
    {
        var info = new FullScreenWindow.MONITORINFO { cbSize = (uint)Marshal.SizeOf<FullScreenWindow.MONITORINFO>() };
        if (!GetMonitorInfo(handle, ref info))
        {
            return;
        }

        var rc = info.rcMonitor;
        window.AppWindow.MoveAndResize(new RectInt32(rc.Left, rc.Top, rc.Right - rc.Left, rc.Bottom - rc.Top));
    }

    /// <summary>
    /// Falls back to 96 (100%) when the monitor's DPI cannot be read.
    /// </summary>
    public uint GetMonitorDpi(nint monitorHandle)
    {
        return GetDpiForMonitor(monitorHandle, MDT_EFFECTIVE_DPI, out uint dpiX, out _) == 0 && dpiX > 0 ? dpiX : 96;
    }

    /// <summary>
    /// The monitor under the cursor, or the nearest one when the cursor is between monitors.
    /// </summary>
    public nint GetActiveMonitorHandle()
    {
        GetCursorPos(out var point);
        return MonitorFromPoint(point, MONITOR_DEFAULTTONEAREST);
    }
}
