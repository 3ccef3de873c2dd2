using System.Diagnostics;
using H.NotifyIcon.EfficiencyMode;

namespace Mitalia.Helpers;

public static class ProcessHelper
{
    /// <summary>
    /// Windows may put a tray process that shows no window into efficiency mode (EcoQoS), which
    /// slows the capture started by the hotkey; this takes the process out of it.
    /// </summary>
    public static void DisableEcoQoS()
    {
        try
        {
            EfficiencyModeUtilities.SetEfficiencyMode(false);
        }
        catch (Exception)
        {
            // Older Windows versions have no EcoQoS.
        }
    }

    public static void BoostProcessPriority()
    {
        try
        {
            using var process = Process.GetCurrentProcess();
            process.PriorityClass = System.Diagnostics.ProcessPriorityClass.AboveNormal;
        }
        catch (Exception)
        {
        }
    }
}
