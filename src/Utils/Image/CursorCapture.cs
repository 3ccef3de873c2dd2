/*
 * Draws the mouse pointer into a captured screen image through Win32 calls. It reads the current
 * cursor and its hotspot, then converts the cursor's screen position into bitmap coordinates using
 * where the bitmap's top-left corner sits on the virtual screen. It draws the cursor with
 * DrawIconEx at the system cursor size and frees the icon bitmaps that GetIconInfo creates.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Mitalia.Utils.Image
{
    public static class CursorCapture
    {
        [DllImport("user32.dll", EntryPoint = "GetCursorInfo")]
        private static extern bool GetCursorInfo(ref CURSORINFO pci);

        [DllImport("user32.dll", EntryPoint = "DrawIconEx")]
        private static extern bool DrawIconEx(IntPtr hdc, int xLeft, int yTop, IntPtr hIcon,
            int cxWidth, int cyWidth, int istepIfAniCur, IntPtr hbrFlickerFreeDraw, int diFlags);

        [DllImport("user32.dll", EntryPoint = "GetIconInfo")]
        private static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);

        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        private static extern int GetSystemMetrics(int nIndex);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// This bit in CURSORINFO.flags is set when the cursor is visible.
        /// </summary>
        private const int CURSOR_SHOWING = 0x00000001;
        private const int DI_NORMAL = 0x0003;
        /// <summary>
        /// GetSystemMetrics indexes for the system cursor width and height.
        /// </summary>
        private const int SM_CXCURSOR = 13;
        private const int SM_CYCURSOR = 14;

        /// <summary>
        /// Sequential layout matches the native structure so it can be passed by reference to
        /// GetCursorInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CURSORINFO
        {
            public int cbSize;
            public int flags;
            public IntPtr hCursor;
            public POINT ptScreenPos;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ICONINFO
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        /// Draws the current cursor onto a bitmap that starts at the given virtual screen origin.
        /// Converts real screen coordinates into bitmap-local coordinates.
        /// </summary>
        public static void DrawCursorOnBitmap(Bitmap bitmap, int virtualScreenLeft, int virtualScreenTop)
        {
            // A null bitmap is skipped silently, as are a failed cursor lookup and a hidden cursor
            // below.
            if (bitmap == null)
                return;

            // Get the cursor information
            CURSORINFO cursorInfo = new CURSORINFO();
            // GetCursorInfo requires cbSize to hold the structure size before the call.
            cursorInfo.cbSize = Marshal.SizeOf(cursorInfo);

            if (!GetCursorInfo(ref cursorInfo))
                return;

            // Check if cursor is visible
            if ((cursorInfo.flags & CURSOR_SHOWING) == 0)
                return;

            // Get cursor icon information
            ICONINFO iconInfo;
            if (!GetIconInfo(cursorInfo.hCursor, out iconInfo))
                return;

            // The finally block deletes the mask and color bitmaps that GetIconInfo allocated,
            // even if drawing throws.
            try
            {
                // Get cursor dimensions
                int cursorWidth = GetSystemMetrics(SM_CXCURSOR);
                int cursorHeight = GetSystemMetrics(SM_CYCURSOR);

                // Calculate cursor position accounting for hotspot
                int x = cursorInfo.ptScreenPos.X - virtualScreenLeft - iconInfo.xHotspot;
                // For example, a cursor at screen (500,300) with hotspot (2,2) on a bitmap whose
                // origin is (-1920,0) is drawn at (2418,298).
                int y = cursorInfo.ptScreenPos.Y - virtualScreenTop - iconInfo.yHotspot;

                // Draw cursor onto bitmap
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // GDI+ locks the Graphics while its device context is checked out, so the
                    // handle is released in a finally block before the Graphics is disposed.
                    IntPtr hdc = graphics.GetHdc();
                    try
                    {
                        // A frame index of 0 and a zero brush draw the first frame directly, and
                        // DI_NORMAL draws with both the mask and the image.
                        DrawIconEx(hdc, x, y, cursorInfo.hCursor, cursorWidth, cursorHeight,
                            0, IntPtr.Zero, DI_NORMAL);
                    }
                    finally
                    {
                        graphics.ReleaseHdc(hdc);
                    }
                }
            }
            finally
            {
                // Clean up icon bitmaps
                if (iconInfo.hbmColor != IntPtr.Zero)
                    DeleteObject(iconInfo.hbmColor);
                if (iconInfo.hbmMask != IntPtr.Zero)
                    DeleteObject(iconInfo.hbmMask);
            }
        }
    }
}
