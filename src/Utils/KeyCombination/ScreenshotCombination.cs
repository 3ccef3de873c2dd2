/*
 * Registers a system-wide hotkey, read from local settings, that starts a screen capture session.
 * One instance, created on first use of Instance, owns a hidden window. RegisterHotkey registers
 * the combination on that window and, the first time, replaces the window procedure with
 * HotKeyPrc. HotKeyPrc turns WM_HOTKEY into a throttled call to Screenshot unless the settings
 * window is showing, and passes every other message to the saved original procedure. Screenshot
 * keeps one CaptureSessionManager, does not start another run while one is running, and drops the
 * manager after a failure.
 */
using Microsoft.UI.Xaml;
using Mitalia.Contracts.Services;
using Mitalia.Services;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;
using WinRT.Interop;

namespace Mitalia.Utils.KeyCombination;

internal class ScreenshotCombination
{
    /// <summary>
    /// Shared by all hotkey messages, so a press less than 700 ms after the last accepted one is
    /// dropped.
    /// </summary>
    private ThrottleFunction _throttle;

    public const string STORAGE_KEY = "ScreenshotCombination";

    // Singleton

    private static ScreenshotCombination instance;

    private ScreenshotCombination()
    {
        _throttle = new ThrottleFunction(TimeSpan.FromMilliseconds(700));
    }

    public static ScreenshotCombination Instance
    {
        get
        {
            if (instance == null)
                instance = new ScreenshotCombination();
            return instance;
        }
    }

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
    private static extern IntPtr GetForegroundWindow();

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
    private static extern int GetSystemMetrics(int nIndex);

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "MonitorFromWindow")]
    private static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

    private const uint MONITOR_DEFAULTTOPRIMARY = 0x00000001;

    /// <summary>
    /// Enumerates display monitors and returns 100 by 100 if none are found. Otherwise it reads the
    /// current mode of the display named DISPLAY1 and stores its scale against 96 DPI in
    /// scaleFactor (144 gives 1.5). It then returns that mode's pixel width and height.
    /// </summary>
    private async Task<Size> GetMainScreenSizeAsync()
    {
        var devices = await Windows.Devices.Enumeration.DeviceInformation.FindAllAsync(Windows.Devices.Display.DisplayMonitor.GetDeviceSelector());
        if (!devices.Any())
        {
            return new Size(100, 100);
        }

        var displayMonitor = await Windows.Devices.Display.DisplayMonitor.FromInterfaceIdAsync(devices[0].Id);

        DEVMODEW devMode = default;
        PInvoke.EnumDisplaySettings("\\\\.\\DISPLAY1", Windows.Win32.Graphics.Gdi.ENUM_DISPLAY_SETTINGS_MODE.ENUM_CURRENT_SETTINGS, ref devMode);

        scaleFactor = devMode.dmLogPixels / 96d;

        return new System.Drawing.Size
        {
            Width = (int)devMode.dmPelsWidth,
            Height = (int)devMode.dmPelsHeight
        };
    }

    /// <summary>
    /// Because this is async void, failures are handled here. If starting fails, the manager is
    /// stopped, any error from stopping is swallowed, and the field is cleared so the next hotkey
    /// builds a new manager.
    /// </summary>
    public async void Screenshot()
    {
        try
        {
            if (_sessionManager == null)
            {
                _sessionManager = new CaptureSessionManager();
            }

            if (_sessionManager.IsRunning)
                return;

            await _sessionManager.StartAsync();
        }
        catch (Exception ex)
        {
            try
            {
                await _sessionManager.StopAsync();
            }
            catch { }
            finally
            {
                _sessionManager = null;
            }
        }
    }

    /// <summary>
    /// A missing or empty setting is replaced by "Snapshot" and written back. The returned text
    /// uses "PrtSc", which KeyCombination.FromString turns back into Snapshot.
    /// </summary>
    public static string loadKeyCombinationFromSettings()
    {
        string? result = App.GetService<ILocalSettingsService>().ReadString(STORAGE_KEY);

        if (result == null || result.Length == 0)
        {
            result = "Snapshot";
            App.GetService<ILocalSettingsService>().SaveString(STORAGE_KEY, result);
        }

        result = result.Replace("Snapshot", "PrtSc");

        return result;
    }

    private bool firstRegister = true;

    private double scaleFactor = 1;

    private Window _hiddenWindow;

    private CaptureSessionManager _sessionManager;

    private const uint WM_HOTKEY = 0x0312;

    /// <summary>
    /// Both delegates are kept in fields. hotKeyPrc keeps the managed callback reachable while
    /// Windows holds a pointer to it, and origPrc receives every message HotKeyPrc does not handle.
    /// </summary>
    private WNDPROC origPrc;
    private WNDPROC hotKeyPrc;

    /// <summary>
    /// Counts consecutive failed registrations; it is reset on success and once the limit is
    /// reached.
    /// </summary>
    private int registrationRetries = 0;
    private const int MAX_REGISTRATION_RETRIES = 3;

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "CallWindowProc", CharSet = CharSet.Auto)]
    public static extern IntPtr CallWindowProc(WNDPROC lpPrevWndFunc, IntPtr hWnd, uint Msg, WPARAM wParam, LPARAM lParam);

    public void RegisterHotkey()
    {
        try
        {
            // The hidden window is created once and reused, so the hotkey and the replaced
            // procedure stay tied to one handle.
            if (_hiddenWindow == null)
            {
                _hiddenWindow = new Window();
                _hiddenWindow.ExtendsContentIntoTitleBar = true;
                _hiddenWindow.SetTitleBar(new Microsoft.UI.Xaml.Controls.Grid());
            }

            KeyCombination combination = KeyCombination.FromString(loadKeyCombinationFromSettings());
            HWND windowHandle = new HWND(WindowNative.GetWindowHandle(_hiddenWindow).ToInt32());

            // Id 0 is cleared first because RegisterHotKey keeps an old hotkey with the same
            // window and id alongside a new one. Without this step, changing the setting would
            // leave the previous combination active.
            NativeMethods.UnregisterHotKey(windowHandle, 0);

            bool registered = NativeMethods.RegisterHotKey(
                windowHandle,
                0,
                combination.ModifierKeysToUint(),
                combination.ToUint());

            if (!registered)
            {
                // Retry mechanism for failed registration
                if (registrationRetries < MAX_REGISTRATION_RETRIES)
                {
                    registrationRetries++;
                    // There are up to three retries, 500 ms apart. This call returns without
                    // subclassing and leaves that to the retry, which runs on this (the window's)
                    // thread, because RegisterHotKey refuses a window made by another thread.
                    Task.Delay(500).ContinueWith(_ => RegisterHotkey(), TaskScheduler.FromCurrentSynchronizationContext());
                    return;
                }
                else
                {
                    // After the last retry the counter resets and the code falls through to
                    // subclassing, so a later call gets three fresh retries.
                    registrationRetries = 0;
                }
            }
            else
            {
                registrationRetries = 0;
            }

            // Subclassing happens only once. A second swap would save HotKeyPrc itself as origPrc,
            // and forwarded messages would loop back into it.
            if (firstRegister)
            {
                hotKeyPrc = HotKeyPrc;
                IntPtr hotKeyPrcPtr = Marshal.GetFunctionPointerForDelegate(hotKeyPrc);
                origPrc = Marshal.GetDelegateForFunctionPointer<WNDPROC>(NativeMethods.SetWindowLongWrapper(windowHandle, NativeMethods.GWL_WNDPROC, hotKeyPrcPtr));
                firstRegister = false;
            }
        }
        catch (Exception ex)
        {
        }
    }

    public void UnregisterHotkey()
    {
        try
        {
            if (_hiddenWindow == null)
            {
                _hiddenWindow = new Window();
                _hiddenWindow.ExtendsContentIntoTitleBar = true;
                _hiddenWindow.SetTitleBar(new Microsoft.UI.Xaml.Controls.Grid());
            }

            NativeMethods.UnregisterHotKey(new HWND(WindowNative.GetWindowHandle(_hiddenWindow).ToInt32()), 0);
        }
        catch (Exception ex)
        {
        }
    }

    private LRESULT HotKeyPrc(HWND hwnd, uint uMsg, WPARAM wParam, LPARAM lParam)
    {
        // While the settings window is visible, the hotkey message goes to the original procedure
        // and no capture starts.
        if (uMsg == ScreenshotCombination.WM_HOTKEY && !SettingsWindow.IsCurrentlyVisible)
        {
            // Throttle builds a new wrapper on each call, but every wrapper shares _throttle's
            // last-run time, so the 700 ms limit still holds.
            _throttle.Throttle(Screenshot)();

            // Returning zero marks WM_HOTKEY as handled.
            return (LRESULT)IntPtr.Zero;
        }
        else
        {
            return (LRESULT)CallWindowProc(origPrc, hwnd, uMsg, wParam, lParam);
        }
    }
}
