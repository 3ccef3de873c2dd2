/*
 * Turns launch-at-login on or off and reports its state. Each call chooses its path: the packaged
 * StartupTask API when RuntimeHelper.IsMSIX is true, otherwise a value under the current user's
 * Run registry key. Both paths use the same identifier, as the startup task id and as the registry
 * value name.
 */
using System.Diagnostics;
using Microsoft.Win32;
using Mitalia.Contracts.Services;
using Mitalia.Helpers;
using Windows.ApplicationModel;

namespace Mitalia.Services;
internal class AutorunService : IAutorunService
{
    private readonly string StartupTaskId = "Mitalia";
    private readonly string registryKeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

    public async Task DisableAsync()
    {
        if (RuntimeHelper.IsMSIX)
        {
            var startupTask = await StartupTask.GetAsync(StartupTaskId);
            if (startupTask.State != StartupTaskState.Disabled)
            {
                startupTask.Disable();
            }
        }
        else
        {
            using (var key = Registry.CurrentUser.OpenSubKey(registryKeyPath, true))
            {
                // Passing false means a missing value raises no error, and a missing key is
                // skipped by the null-conditional.
                key?.DeleteValue(StartupTaskId, false);
            }
        }
    }

    public async Task EnableAsync()
    {
        if (RuntimeHelper.IsMSIX)
        {
            var startupTask = await StartupTask.GetAsync(StartupTaskId);
            if (startupTask.State == StartupTaskState.Disabled)
            {
                // The state returned by RequestEnableAsync is ignored, so callers see the outcome
                // only through IsEnabledAsync, which reports true only for the Enabled state.
                await startupTask.RequestEnableAsync();
            }
        }
        else
        {
            using (var key = Registry.CurrentUser.OpenSubKey(registryKeyPath, true))
            {
                string executablePath = Process.GetCurrentProcess().MainModule.FileName;
                // The path is wrapped in quotes so that a path containing spaces is stored as one
                // command.
                key?.SetValue(StartupTaskId, $"\"{executablePath}\"");
            }
        }
    }

    public async Task<bool> IsEnabledAsync()
    {
        if (RuntimeHelper.IsMSIX)
        {
            var startupTask = await StartupTask.GetAsync(StartupTaskId);
            return startupTask.State == StartupTaskState.Enabled;
        }
        else
        {
            // The key is opened read-only, and a missing key or value yields false.
            using (var key = Registry.CurrentUser.OpenSubKey(registryKeyPath, false))
            {
                return key?.GetValue(StartupTaskId) != null;
            }
        }
    }
}
