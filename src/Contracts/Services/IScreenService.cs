namespace Mitalia.Contracts.Services;

public interface IScreenService
{
    /// <summary>
    /// Places the capture window on the monitor identified by handle.
    /// </summary>
    public void SetPositionOnMonitor(CaptureWindow window, nint handle);

    /// <summary>
    /// The effective DPI of the monitor (96 at 100% scale).
    /// </summary>
    public uint GetMonitorDpi(nint monitorHandle);

    /// <summary>
    /// The monitor under the mouse cursor.
    /// </summary>
    public nint GetActiveMonitorHandle();
}
