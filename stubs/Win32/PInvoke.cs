// Stand-in for the Windows.Win32 interop that CsWin32 would generate (the generator is not used
// here): a small working replacement written from this project's calls in
// src/Utils/KeyCombination/ScreenshotCombination.cs, with only what that file calls. These types
// are public, so they, and not the internal types of the same names inside the H.NotifyIcon core
// assembly, are the ones the app resolves.
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32;

public static class PInvoke
{
    /// <summary>
    /// Reads a display device's mode into lpDevMode (user32 EnumDisplaySettingsW); as Win32
    /// requires, the caller sets lpDevMode.dmSize first. Returns false on failure.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "EnumDisplaySettingsW", CharSet = CharSet.Unicode, ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static extern bool EnumDisplaySettings(string? lpszDeviceName, ENUM_DISPLAY_SETTINGS_MODE iModeNum, ref DEVMODEW lpDevMode);
}
