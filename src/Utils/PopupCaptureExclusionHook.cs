/*
 * Marks this process's WinUI popup windows as excluded from screen capture as they appear. The
 * constructor installs one out-of-context WinEvent hook for show events from every process and
 * thread. The callback keeps only whole-window events for windows of this process whose class name
 * matches a XAML popup class. It applies the exclusion affinity only while
 * WindowCaptureExclusion.IsEnabled is set. Dispose removes the hook.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;

namespace Mitalia.Utils;

/// <summary>
/// Автоматически накладывает WindowCaptureExclusion на Popup-окна,
/// создаваемые WinUI 3 (Popup, DatePicker, ComboBox, ToolTip и т.д.)
/// </summary>
public sealed class PopupCaptureExclusionHook : IDisposable
{
    private delegate void WinEventDelegate(
        IntPtr hWinEventHook, uint eventType, IntPtr hwnd,
        int idObject, int idChild, uint dwEventThread, uint dwmsEventTime);

    [DllImport("user32.dll", EntryPoint = "SetWinEventHook")]
    private static extern IntPtr SetWinEventHook(
        uint eventMin, uint eventMax,
        IntPtr hmodWinEventProc, WinEventDelegate lpfnWinEventProc,
        uint idProcess, uint idThread, uint dwFlags);

    [DllImport("user32.dll", EntryPoint = "UnhookWinEvent")]
    private static extern bool UnhookWinEvent(IntPtr hWinEventHook);

    [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
    private static extern bool SetWindowDisplayAffinity(IntPtr hwnd, uint dwAffinity);

    [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

    [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId")]
    private static extern uint GetCurrentProcessId();

    [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto)]
    private static extern int GetClassName(IntPtr hWnd, System.Text.StringBuilder lpClassName, int nMaxCount);

    private const uint EVENT_OBJECT_SHOW = 0x8002;
    private const uint WINEVENT_OUTOFCONTEXT = 0x0000;
    private const uint WINEVENT_SKIPOWNPROCESS = 0x0002;
    private const int OBJID_WINDOW = 0;
    private const uint WDA_EXCLUDEFROMCAPTURE = 17;

    private IntPtr _hook = IntPtr.Zero;
    /// <summary>
    /// Kept in a field so the callback stays reachable for as long as the native hook can call it.
    /// </summary>
    private WinEventDelegate _winEventProc;
    private readonly uint _currentProcessId;
    private bool _disposed;

    public PopupCaptureExclusionHook()
    {
        _currentProcessId = GetCurrentProcessId();
        _winEventProc = WinEventCallback;
        // With an out-of-context hook, events go to the thread that installed it, and that thread
        // needs a message loop for the callback to run. A zero result means no hook was set, and
        // Dispose then skips unhooking.
        _hook = SetWinEventHook(
            EVENT_OBJECT_SHOW, EVENT_OBJECT_SHOW,
            IntPtr.Zero, _winEventProc,
            0, 0,
            WINEVENT_OUTOFCONTEXT);
    }

    private void WinEventCallback(
        IntPtr hWinEventHook, uint eventType, IntPtr hwnd,
        int idObject, int idChild, uint dwEventThread, uint dwmsEventTime)
    {
        // Show events also fire for objects inside windows; only OBJID_WINDOW refers to the window
        // itself.
        if (idObject != OBJID_WINDOW || hwnd == IntPtr.Zero)
            return;

        GetWindowThreadProcessId(hwnd, out var pid);
        if (pid != _currentProcessId)
            return;

        if (!IsPopupWindow(hwnd))
            return;

        // When the flag is off, a new popup keeps its current affinity; nothing resets it.
        if (WindowCaptureExclusion.IsEnabled)
            SetWindowDisplayAffinity(hwnd, WDA_EXCLUDEFROMCAPTURE);
    }

    private bool IsPopupWindow(IntPtr hwnd)
    {
        var className = new System.Text.StringBuilder(256);
        // GetClassName returns the copied length, or 0 on failure, so an unreadable class counts
        // as not a popup. Class names are matched by substring.
        if (GetClassName(hwnd, className, className.Capacity) > 0)
        {
            string cls = className.ToString();
            if (cls.Contains("Xaml_WindowedPopupClass") ||
                cls.Contains("Microsoft.UI.Content.PopupWindowSiteBridge"))
            {
                return true;
            }
        }
        return false;
    }

    public void Dispose()
    {
        // A second call returns at once, so the hook is released only once.
        if (_disposed) return;
        _disposed = true;
        if (_hook != IntPtr.Zero)
        {
            UnhookWinEvent(_hook);
            _hook = IntPtr.Zero;
        }
        _winEventProc = null;
    }
}
