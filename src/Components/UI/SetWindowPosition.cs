/*
 * Moves a window, given by its Win32 handle, to the centre or bottom-right of the work area of its
 * nearest display, keeping its size. Either method does nothing if the AppWindow or DisplayArea
 * lookup returns null.
 */
using Microsoft.UI.Windowing;
using Microsoft.UI;
using System.Drawing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System;

namespace Mitalia.Components.UI
{
    class SetWindowPosition
    {

        public static void CenterWindowOnScreen(nint hWnd)
        {
            var windowId = Win32Interop.GetWindowIdFromWindow(hWnd);
            var appWindow = AppWindow.GetFromWindowId(windowId);

            if (appWindow is not null)
            {
                // The Nearest fallback still yields a display when the window lies on none.
                var displayArea = DisplayArea.GetFromWindowId(windowId, DisplayAreaFallback.Nearest);
                if (displayArea is not null)
                {
                    var position = appWindow.Position;
                    // Example: a work area at X 0 with width 1920 and a window 800 wide gives X =
                    // (1920 - 800) / 2 = 560; integer division drops an odd pixel.
                    position.X = displayArea.WorkArea.X + (displayArea.WorkArea.Width - appWindow.Size.Width) / 2;
                    position.Y = displayArea.WorkArea.Y + (displayArea.WorkArea.Height - appWindow.Size.Height) / 2;
                    appWindow.Move(position);
                }
            }
        }

        public static void PositionWindowBottomRight(nint hWnd)
        {
            var windowId = Win32Interop.GetWindowIdFromWindow(hWnd);
            var appWindow = AppWindow.GetFromWindowId(windowId);

            if (appWindow is not null)
            {
                var displayArea = DisplayArea.GetFromWindowId(windowId, DisplayAreaFallback.Nearest);
                if (displayArea is not null)
                {
                    var position = appWindow.Position;
                    // Adding WorkArea.X keeps the right edge flush on displays not at the origin.
                    position.X = displayArea.WorkArea.X + displayArea.WorkArea.Width - appWindow.Size.Width;
                    position.Y = displayArea.WorkArea.Y + displayArea.WorkArea.Height - appWindow.Size.Height;
                    appWindow.Move(position);
                }
            }
        }
    }
}
