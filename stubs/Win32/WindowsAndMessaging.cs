// Stand-in for the Windows.Win32.UI.WindowsAndMessaging types that CsWin32 would generate (the
// generator is not used here): a small working replacement written from this project's calls in
// src/Utils/KeyCombination/ScreenshotCombination.cs, with only the delegate that file uses.
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>
/// A window procedure, as installed with SetWindowLongPtr(GWL_WNDPROC) and called through
/// CallWindowProc.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Winapi)]
public delegate LRESULT WNDPROC(HWND hWnd, uint msg, WPARAM wParam, LPARAM lParam);
