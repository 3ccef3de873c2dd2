/*
 * Captures every display at session start and shows one overlay window per monitor, then
 * coordinates which overlay may select or draw. StartAsync lists the monitors and starts a
 * background screen grab for each one into a BGRA byte array. It then opens the windows on the
 * caller's dispatcher queue, and each window receives its image once its grab finishes. Window
 * events update the shared _activeWindow, _hasCommittedDrawing and _monitors state. Closing any
 * window or pressing Esc calls StopAsync, and the _isStopping flag stops the resulting Closed
 * events from starting StopAsync again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Media.Imaging;
using Mitalia.Utils.Image;

namespace Mitalia.Services
{
    /// <summary>
    /// Manages one overlay window per monitor and orchestrates cross-screen interaction states
    /// </summary>
    internal class CaptureSessionManager
    {
        #region Win32 constants/structs/APIs

        private const uint MONITOR_DEFAULTTONEAREST = 0x00000002;

        /// <summary>
        /// With a null DC and clip rectangle, the callback runs once per attached monitor,
        /// receiving its rectangle in virtual-screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);

        [DllImport("user32.dll")]
        private static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO lpmi);

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>
        /// Returning true from the callback continues enumeration to the next monitor.
        /// </summary>
        private delegate bool MonitorEnumProc(IntPtr hMonitor, IntPtr hdcMonitor, ref RECT lprcMonitor, IntPtr dwData);

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MONITORINFO
        {
            public uint cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public uint dwFlags;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        #endregion

        /// <summary>
        /// Per-monitor state shared by enumeration, window creation and image delivery. Width and
        /// Height size both the captured buffer and the WriteableBitmap, so the byte array is
        /// always Width*Height*4 long when capture succeeds.
        /// </summary>
        private class MonitorEntry
        {
            public IntPtr Handle;
            public System.Drawing.Rectangle Bounds;
            public double ScaleFactor;
            public CaptureWindow? Window;
            /// <summary>
            /// An empty array here marks a failed capture.
            /// </summary>
            public Task<byte[]>? PixelBytesTask; // full-screen pixel data (BGRA) ready early
            public int Width;
            public int Height;
        }

        private readonly List<MonitorEntry> _monitors = new();

        /// <summary>
        /// Overlay that currently owns the selection; null until the first SelectionStarted.
        /// </summary>
        private CaptureWindow? _activeWindow;
        /// <summary>
        /// Once true, every other overlay stays non-interactive until StopAsync resets it.
        /// </summary>
        private bool _hasCommittedDrawing;
        private bool _isRunning;
        /// <summary>
        /// Re-entrancy guard: closing windows raises their Closed events, whose handlers check this
        /// flag so they do not start StopAsync recursively.
        /// </summary>
        private bool _isStopping;
        private Microsoft.UI.Dispatching.DispatcherQueue? _uiDispatcherQueue;

        public bool IsRunning => _isRunning;

        public async Task StartAsync()
        {
            // The flag is set before the first await, so a second call made during startup also
            // returns early.
            if (_isRunning) return;
            _isRunning = true;

            try
            {
                // Capture caller's dispatcher if available to marshal UI work
                _uiDispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread();
                await EnumerateMonitorsAndPrepareAsync();
                await OpenWindowsAsync();
            }
            catch (Exception)
            {
                // Any setup failure tears down the windows already opened; the exception is
                // swallowed, so the caller sees completion with IsRunning false.
                await StopAsync();
            }
        }

        public async Task StopAsync()
        {
            if (_isStopping) return;
            _isStopping = true;

            var windows = new List<CaptureWindow>();
            foreach (var m in _monitors)
            {
                if (m.Window != null)
                    windows.Add(m.Window);
            }

            // Close each window; these already marshal to their UI threads internally
            foreach (var w in windows)
            {
                // A failure closing one window is ignored so the remaining windows still close.
                try { w.Close(); } catch { }
            }

            _monitors.Clear();
            _activeWindow = null;
            _hasCommittedDrawing = false;
            _isRunning = false;
            // Cleared last so a later session can be stopped again.
            _isStopping = false;
            // Guarantees StopAsync completes asynchronously even though all of its work above is
            // synchronous.
            await Task.Yield();
        }

        private async Task EnumerateMonitorsAndPrepareAsync()
        {
            _monitors.Clear();

            var screenService = App.GetService<Mitalia.Contracts.Services.IScreenService>();

            // Determine cursor capture preference once
            bool includeCursor = false;
            try
            {
                var localSettings = App.GetService<Mitalia.Contracts.Services.ILocalSettingsService>();
                // A missing or unreadable setting falls back to capturing without the cursor.
                includeCursor = await localSettings.ReadSettingAsync<bool>("CaptureCursorEnabled");
            }
            catch { includeCursor = false; }

            // Gather monitor rectangles first
            var list = new List<(IntPtr handle, System.Drawing.Rectangle bounds)>();
            // The callback runs synchronously during this call, so the list is complete before
            // capture starts.
            EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero, (IntPtr hMonitor, IntPtr hdc, ref RECT rc, IntPtr data) =>
            {
                var r = System.Drawing.Rectangle.FromLTRB(rc.Left, rc.Top, rc.Right, rc.Bottom);
                list.Add((hMonitor, r));
                return true;
            }, IntPtr.Zero);

            // Kick off parallel capture for each monitor and prepare entries
            foreach (var (handle, bounds) in list)
            {
                try
                {
                    uint dpi = screenService.GetMonitorDpi(handle);
                    // For example, 144 DPI gives 1.5, while 24 DPI would give 0.25 and is clamped
                    // up to 0.5.
                    double scale = Math.Clamp(dpi / 96.0, 0.5, 4.0);

                    var entry = new MonitorEntry
                    {
                        Handle = handle,
                        Bounds = bounds,
                        ScaleFactor = scale,
                        Width = bounds.Width,
                        Height = bounds.Height
                    };
                    // The entry is added before its capture starts, so a window still opens for
                    // this monitor even if the capture fails.
                    _monitors.Add(entry);

                    // Precapture pixels in background on threadpool to reduce click-to-draw latency
                    entry.PixelBytesTask = Task.Run(() =>
                    {
                        try
                        {
                            // The bitmap has the monitor's pixel size, and CopyFromScreen copies
                            // from the monitor's top-left in virtual-screen coordinates to the
                            // bitmap origin.
                            using var fullScreenBitmap = new System.Drawing.Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            using (var g = System.Drawing.Graphics.FromImage(fullScreenBitmap))
                            {
                                g.CopyFromScreen(bounds.Left, bounds.Top, 0, 0, new System.Drawing.Size(bounds.Width, bounds.Height));
                            }
                            if (includeCursor)
                            {
                                // The monitor origin is passed so the cursor is drawn relative to
                                // this bitmap.
                                CursorCapture.DrawCursorOnBitmap(fullScreenBitmap, bounds.Left, bounds.Top);
                            }

                            // Extract BGRA bytes
                            var rectAll = new System.Drawing.Rectangle(0, 0, bounds.Width, bounds.Height);
                            // Format32bppArgb is laid out in memory as B, G, R, A on little-endian
                            // machines, matching the WriteableBitmap buffer filled later.
                            var bmpData = fullScreenBitmap.LockBits(rectAll, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            try
                            {
                                // For a 1920-pixel-wide monitor, rowBytes is 7680 and a 1080-row
                                // buffer is 8,294,400 bytes.
                                int rowBytes = bounds.Width * 4;
                                var pixelBytes = new byte[bounds.Width * bounds.Height * 4];

                                unsafe
                                {
                                    byte* src = (byte*)bmpData.Scan0;
                                    fixed (byte* dest = pixelBytes)
                                    {
                                        // If stride matches width, do a single block copy
                                        if (Math.Abs(bmpData.Stride) == rowBytes)
                                        {
                                            Buffer.MemoryCopy(src, dest, pixelBytes.Length, pixelBytes.Length);
                                        }
                                        else
                                        {
                                            for (int y = 0; y < bounds.Height; y++)
                                            {
                                                // Source rows sit one stride apart and destination
                                                // rows rowBytes apart, so any row padding is
                                                // dropped.
                                                byte* srcRow = src + (y * Math.Abs(bmpData.Stride));
                                                byte* dstRow = dest + (y * rowBytes);
                                                Buffer.MemoryCopy(srcRow, dstRow, rowBytes, rowBytes);
                                            }
                                        }
                                    }
                                }
                                return pixelBytes;
                            }
                            finally
                            {
                                // Unlocking in finally releases the bitmap data even if the copy
                                // throws.
                                fullScreenBitmap.UnlockBits(bmpData);
                            }
                        }
                        catch (Exception) { return Array.Empty<byte>(); }
                    });
                }
                catch (Exception)
                {
                    // ignore monitor
                }
            }
        }

        private async Task OpenWindowsAsync()
        {
            // Ensure we have a UI dispatcher queue to marshal window creation
            if (_uiDispatcherQueue == null)
            {
                _uiDispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread();
            }

            var tasks = new List<Task>();
            foreach (var entry in _monitors)
            {
                // Each call enqueues to the same dispatcher, so the windows are built one after
                // another on the UI thread.
                tasks.Add(OpenSingleWindowAsync(entry));
            }

            // WhenAll rethrows a creation failure, which StartAsync catches to stop the session.
            await Task.WhenAll(tasks);

            // Activate the monitor where the cursor currently is
            try
            {
                // Only the overlay on the monitor under the cursor is activated and focused; if no
                // monitor contains the point, none is.
                if (GetCursorPos(out var p))
                {
                    var pt = new System.Drawing.Point(p.X, p.Y);
                    foreach (var entry in _monitors)
                    {
                        // Rectangle.Contains excludes the right and bottom edges, so a point on a
                        // shared border belongs to the monitor on the right or below.
                        if (entry.Bounds.Contains(pt) && entry.Window != null)
                        {
                            entry.Window.Activate();
                            try { entry.Window.GetContent()?.Focus(Microsoft.UI.Xaml.FocusState.Programmatic); }
                            catch { }
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The TaskCompletionSource turns the dispatcher callback into an awaitable task that
        /// completes after Show and the image hookup, or faults with the creation error.
        /// </summary>
        private Task OpenSingleWindowAsync(MonitorEntry entry)
        {
            // Marshal window creation to the preferred dispatcher queue; run inline if none
            var tcs = new TaskCompletionSource();
            if (_uiDispatcherQueue != null)
            {
                _uiDispatcherQueue.TryEnqueue(() =>
                {
                    try
                    {
                        var wnd = new CaptureWindow();
                        entry.Window = wnd;

                        // Each handler captures wnd so the manager knows which overlay raised the
                        // event.
                        wnd.SelectionStarted += (s, e) => OnSelectionStarted(wnd);
                        wnd.FirstStrokeCommitted += (s, e) => OnFirstStrokeCommitted(wnd);
                        wnd.ScreenRecordingStarted += (s, e) => OnScreenRecordingStarted(wnd);
                        // RequestCloseAll (Esc) ends the session on every monitor.
                        wnd.CloseRequested += async (s, e) => await StopAsync();
                        // Closing a single overlay by any other route ends the session on every
                        // monitor.
                        wnd.Closed += async (sender, args) =>
                        {
                            // If not stopping, ensure shutdown of all other windows
                            if (!_isStopping)
                                await StopAsync();
                        };

                        // Position/size and show at the target monitor
                        wnd.Show(entry.Handle);

                        // Hook up any background capture delivered later
                        HookupBackgroundWhenReady(entry);
                        tcs.SetResult();
                    }
                    catch (Exception ex)
                    {
                        tcs.SetException(ex);
                    }
                });
            }
            else
            {
                // With no dispatcher queue, the same wiring runs inline on the calling thread.
                try
                {
                    var wnd = new CaptureWindow();
                    entry.Window = wnd;

                    wnd.SelectionStarted += (s, e) => OnSelectionStarted(wnd);
                    wnd.FirstStrokeCommitted += (s, e) => OnFirstStrokeCommitted(wnd);
                    wnd.ScreenRecordingStarted += (s, e) => OnScreenRecordingStarted(wnd);
                    wnd.CloseRequested += async (s, e) => await StopAsync();
                    wnd.Closed += async (sender, args) =>
                    {
                        if (!_isStopping)
                            await StopAsync();
                    };

                    wnd.Show(entry.Handle);
                    HookupBackgroundWhenReady(entry);
                    tcs.SetResult();
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            }

            return tcs.Task;
        }

        /// <summary>
        /// The continuation runs on the thread pool and marshals the bitmap work back to the UI
        /// dispatcher. Without a dispatcher queue, the image is never delivered.
        /// </summary>
        private void HookupBackgroundWhenReady(MonitorEntry entry)
        {
            if (entry.PixelBytesTask is null) return;

            entry.PixelBytesTask.ContinueWith(t =>
            {
                if (_uiDispatcherQueue == null) return;
                // The capture lambda returns an empty array instead of throwing, so an empty
                // result means nothing is shown for this monitor.
                var bytes = t.Result;
                if (bytes is null || bytes.Length == 0) return;

                _uiDispatcherQueue.TryEnqueue(() =>
                {
                    try
                    {
                        // Skips delivery if no window was created for this monitor.
                        if (entry.Window == null) return;
                        // Create WriteableBitmap and copy the pixel data into its buffer
                        var providerBmp = new WriteableBitmap(entry.Width, entry.Height);
                        using (var stream = providerBmp.PixelBuffer.AsStream())
                        {
                            stream.Seek(0, System.IO.SeekOrigin.Begin);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                        // Invalidate is needed for the newly written buffer contents to be
                        // redrawn.
                        providerBmp.Invalidate();
                        // The physical-pixel image is passed with the monitor's scale factor.
                        entry.Window.SetScreenshotImage(providerBmp, entry.ScaleFactor);
                    }
                    catch (Exception) { }
                });
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// The first overlay to start a selection becomes active. A later selection on another
        /// overlay clears the old selection and takes over, unless a stroke has been committed; in
        /// that case the new overlay is disabled.
        /// </summary>
        private void OnSelectionStarted(CaptureWindow? wnd)
        {
            if (_activeWindow == null)
            {
                _activeWindow = wnd;
                return;
            }

            if (_activeWindow == wnd) return;

            // If a stroke was already committed, prevent dragging new selections on other displays
            if (_hasCommittedDrawing)
            {
                // The selection stays on the overlay that already holds drawing, and this display
                // stops accepting input.
                wnd!.SetInteractionEnabled(false);
            }
            else
            {
                // Clear the previous selection and switch active window while drawing
                _activeWindow.ClearSelection();
                _activeWindow = wnd;
            }
        }

        /// <summary>
        /// The first committed stroke locks the session to this overlay for the rest of the
        /// session.
        /// </summary>
        private void OnFirstStrokeCommitted(CaptureWindow? wnd)
        {
            _hasCommittedDrawing = true;
            _activeWindow = wnd;

            // Disable drawing in all others
            foreach (var entry in _monitors)
            {
                if (entry.Window != wnd)
                    entry.Window!.SetInteractionEnabled(false);
            }
        }

        /// <summary>
        /// Recording keeps only the originating overlay. _isStopping is raised while the others
        /// close, so their Closed handlers do not stop the whole session.
        /// </summary>
        private void OnScreenRecordingStarted(CaptureWindow? wnd)
        {
            _isStopping = true;

            // Iterates over a copy because entries are removed from _monitors inside the loop.
            foreach (var entry in new List<MonitorEntry>(_monitors))
            {
                if (entry.Window != wnd)
                {
                    entry.Window!.Close();
                    _monitors.Remove(entry);
                }
            }

            _isStopping = false;
        }
    }
}
