namespace Mitalia.Helpers;

using System;
using System.Diagnostics;

/// <summary>
/// Centralized "open this in the user's browser / open this file" helper.
/// Required because Process.Start(UseShellExecute=true) throws Win32Exception
/// when the default handler can't be resolved. This helper logs the failure
/// to CrashGuard instead of letting it escape.
/// </summary>
public static class SafeLaunch
{
    /// <summary>
    /// Open a URL or file path with the user's preferred handler. Returns true
    /// when the launch succeeded.
    /// </summary>
    /// <param name="target">URL or file system path to hand off to the shell.</param>
    /// <param name="source">Caller name used only for the failure log entry.</param>
    public static bool Open(string target, string source)
    {
        // Empty or blank targets are refused without logging, since the shell would only throw for
        // them.
        if (string.IsNullOrWhiteSpace(target)) return false;
        try
        {
            Process.Start(new ProcessStartInfo { FileName = target, UseShellExecute = true });
            return true;
        }
        catch (Exception ex)
        {
            // The log source reads like "Caller.Open(target", with no closing parenthesis,
            // followed by the exception.
            CrashGuard.Log(source + ".Open(" + target, ex);
            return false;
        }
    }
}
