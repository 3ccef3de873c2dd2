namespace Mitalia.Contracts.Services;

public interface IScreenService
{
    /// <summary>
    /// Places the capture window on the monitor identified by handle.
    /// </summary>
    public void SetPositionOnMonitor(CaptureWindow window, nint handle);
}
