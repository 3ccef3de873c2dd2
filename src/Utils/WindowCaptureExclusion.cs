/*
 * Sets or clears the capture-exclusion display affinity on a window, given its handle. IsEnabled
 * decides which affinity ApplyToWindow sets, and PopupCaptureExclusionHook also reads it.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;
using WinRT.Interop;

namespace Mitalia.Utils;

public static class WindowCaptureExclusion
{
    [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
    private static extern bool SetWindowDisplayAffinity(IntPtr hwnd, uint dwAffinity);

    private const uint WDA_NONE = 0;
    private const uint WDA_EXCLUDEFROMCAPTURE = 17;

    public static bool IsEnabled { get; set; } = true;

    /// <summary>
    /// A zero handle returns false without calling Windows. Otherwise the result is
    /// SetWindowDisplayAffinity's success flag.
    /// </summary>
    public static bool ApplyToWindow(IntPtr hwnd)
    {
        if (hwnd == IntPtr.Zero)
            return false;

        uint affinity = IsEnabled ? WDA_EXCLUDEFROMCAPTURE : WDA_NONE;
        return SetWindowDisplayAffinity(hwnd, affinity);
    }

    public static bool RemoveFromWindow(IntPtr hwnd)
    {
        if (hwnd == IntPtr.Zero)
            return false;

        return SetWindowDisplayAffinity(hwnd, WDA_NONE);
    }
}
