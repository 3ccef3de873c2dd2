namespace Mitalia.Helpers;

using System;
using System.IO;
using System.Threading;
using Microsoft.UI.Dispatching;
using Mitalia.Services;

/// <summary>
/// Catches async-callback and background-thread crashes so a failure inside an event
/// handler or a capture service can't bring the whole tray process down.
/// Installs a SynchronizationContext so async continuations marshal through the
/// dispatcher, and logs any exception they throw instead of letting it escape.
/// </summary>
public static class CrashGuard
{
    /// <summary>
    /// Serializes log writes so a rotation and an append from two threads cannot interleave on the
    /// same file.
    /// </summary>
    private static readonly object _lock = new();
    private static readonly string _logPath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "Mitalia", "crash.log");
    /// <summary>
    /// 262,144 bytes; the size check runs before appending, so one entry can push the file past
    /// this before it rotates.
    /// </summary>
    private const long MaxLogBytes = 256 * 1024;

    public static string LogPath => _logPath;

    /// <summary>
    /// Install a DispatcherQueueSynchronizationContext on the current thread.
    /// Safe no-op when no DispatcherQueue is attached or when a context is
    /// already installed.
    /// </summary>
    public static void InstallOnCurrentThread()
    {
        var dq = DispatcherQueue.GetForCurrentThread();
        if (dq == null) return;
        // Installing twice would wrap the same queue again; the type check keeps repeated calls
        // idempotent.
        if (SynchronizationContext.Current is GuardedSyncContext) return;
        SynchronizationContext.SetSynchronizationContext(new GuardedSyncContext(dq));
    }

    private sealed class GuardedSyncContext : SynchronizationContext
    {
        private readonly DispatcherQueue _queue;
        public GuardedSyncContext(DispatcherQueue q) { _queue = q; }

        public override void Post(SendOrPostCallback d, object? state)
        {
            // A false return from TryEnqueue, meaning the queue is shutting down, drops the
            // callback silently.
            _queue.TryEnqueue(() => Invoke(d, state));
        }

        public override void Send(SendOrPostCallback d, object? state)
        {
            if (_queue.HasThreadAccess) Invoke(d, state);
            else
            {
                // Blocks the calling thread until the dispatcher runs the callback, then rethrows
                // its exception on the caller, wrapped.
                using var evt = new ManualResetEventSlim();
                Exception? ex = null;
                if (!_queue.TryEnqueue(() => { try { d(state); } catch (Exception e) { ex = e; } finally { evt.Set(); } }))
                    throw new InvalidOperationException("DispatcherQueue is closed");
                evt.Wait();
                if (ex != null) throw new AggregateException(ex);
            }
        }

        /// <summary>
        /// Copies share the same DispatcherQueue, so every copy still posts to the UI thread.
        /// </summary>
        public override SynchronizationContext CreateCopy() => new GuardedSyncContext(_queue);

        private static void Invoke(SendOrPostCallback d, object? e)
        {
            // Posted callbacks have no caller to return to, so an exception is logged and
            // swallowed here rather than crashing the dispatcher loop.
            try { d(e); }
            catch (Exception ex) { CrashGuard.Log("GuardedSyncContext.Invoke", ex); }
        }
    }

    public static void Log(string source, Exception ex)
    {
        // Fire-and-forget: also report the crash to GA4 for dashboard visibility.
        // Wrapped in its own try so a GA outage can never mask the original error.
        try { GoogleAnalyticsService.Instance.sendErrorEvent(source, ex); } catch { }
        try
        {
            lock (_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogPath)!);
                var info = new FileInfo(LogPath);
                // Keeps at most two files: the live log and one ".1" backup, so disk use stays
                // near twice the limit.
                if (info.Exists && info.Length > MaxLogBytes)
                {
                    // File.Delete does not throw when ".1" is absent, so the first rotation works
                    // as well.
                    File.Delete(LogPath + ".1");
                    File.Move(LogPath, LogPath + ".1");
                }
                File.AppendAllText(LogPath,
                    $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {source}{Environment.NewLine}{ex}{Environment.NewLine}{Environment.NewLine}");
            }
        }
        catch { /* logging must never itself throw */ }
    }
}
