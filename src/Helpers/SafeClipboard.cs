namespace Mitalia.Helpers;

using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;

/// <summary>
/// Windows clipboard access goes through OLE, which every so often fails with
/// CLIPBRD_E_CANT_OPEN because some other process (Office apps constantly hold
/// it open) has the clipboard busy at that instant. That is a *transient*
/// condition — retrying after a beat succeeds. These helpers retry and never
/// let the failure escape.
/// </summary>
public static class SafeClipboard
{
    /// <summary>
    /// Set the clipboard content, waiting a little longer after each failed attempt.
    /// Only a final, persistent failure is logged.
    /// </summary>
    public static async Task<bool> SetContentAsync(DataPackage package, string source)
    {
        Exception? lastError = null;
        // Five attempts with waits of 60, 120, 180, 240 and 300 ms, about 900 ms in total.
        for (int attempt = 0; attempt < 5; attempt++)
        {
            try
            {
                Clipboard.SetContent(package);
                try { Clipboard.Flush(); } catch { /* flush is best-effort */ }
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex;
                // The wait also runs after the fifth failure, just before giving up.
                await Task.Delay(60 * (attempt + 1));
            }
        }
        // Non-null here because the loop only ends after every attempt has failed and set it.
        CrashGuard.Log(source + ".SetContent", lastError!);
        return false;
    }

    /// <summary>
    /// The blocking retry loop. Per-attempt failures (CLIPBRD_E_CANT_OPEN while
    /// another app holds the clipboard) are swallowed — logging each one is pure
    /// noise. Only a final, persistent failure is logged.
    /// </summary>
    /// <param name="package">What to put on the clipboard.</param>
    /// <param name="source">Caller name used only in the failure log.</param>
    /// <returns>True when the content was set; false when every attempt failed.</returns>
    public static bool TrySetContent(DataPackage package, string source)
    {
        // Two immediate attempts with no delay between them, since this path is synchronous and
        // must not block the caller for long.
        for (int attempt = 0; attempt < 2; attempt++)
        {
            try
            {
                Clipboard.SetContent(package);
                try { Clipboard.Flush(); } catch { /* flush is best-effort */ }
                return true;
            }
            catch (Exception ex) when (attempt == 1)
            {
                CrashGuard.Log(source + ".SetContent", ex);
            }
            catch
            {
                // transient — retry
            }
        }
        return false;
    }
}
