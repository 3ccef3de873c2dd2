using Microsoft.Windows.AppLifecycle;

namespace Mitalia.Services;

public static class SingleInstanceService
{
    private const string INSTANCE_KEY = "Mitalia.Main";

    /// <summary>
    /// The first process registers itself under one key and goes on. A later one finds that key
    /// taken by another process and exits, so one tray icon and one hotkey stay in place.
    /// </summary>
    public static bool isOneInstance()
    {
        var mainInstance = AppInstance.FindOrRegisterForKey(INSTANCE_KEY);
        if (mainInstance.IsCurrent)
        {
            return true;
        }

        Environment.Exit(0);
        return false;
    }
}
