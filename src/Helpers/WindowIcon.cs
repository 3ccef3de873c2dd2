/*
 * Sets a WinUI window's big icon to the icon of the running executable by getting the window's
 * native handle and sending it a WM_SETICON message.
 */
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using WinRT.Interop;
using Microsoft.UI.Xaml;

namespace Mitalia.Helpers
{
  internal class WindowIcon
  {
    public const int ICON_SMALL = 0;
    public const int ICON_BIG = 1;
    public const int ICON_SMALL2 = 2;
    public const int WM_SETICON = 0x0080;
    public const int WM_GETICON = 0x007F;

    [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int SendMessage(nint hWnd, uint msg, int wParam, nint lParam);

    public static void InitIcon(object wnd)
    {
      var handle = WindowNative.GetWindowHandle(wnd);
      // The main module's file path is the executable that started the process, so its associated
      // icon is used.
      var icon = Icon.ExtractAssociatedIcon(Process.GetCurrentProcess().MainModule.FileName);
      WindowIcon.SendMessage(handle, WM_SETICON, ICON_BIG, icon.Handle);
    }
  }
}
