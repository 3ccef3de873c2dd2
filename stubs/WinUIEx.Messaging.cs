// Stand-in for the WinUIEx package's WinUIEx.Messaging namespace (not served here): a small
// working replacement written from this project's calls. It hooks a window's messages through a
// comctl32 window subclass.
using System.Runtime.InteropServices;

namespace WinUIEx.Messaging;

/// <summary>
/// One window message as the window procedure received it.
/// </summary>
public readonly struct Message
{
    internal Message(nint hwnd, uint messageId, nuint wParam)
    {
        Hwnd = hwnd;
        MessageId = messageId;
        WParam = wParam;
    }

    public nint Hwnd { get; }

    public uint MessageId { get; }

    public nuint WParam { get; }
}

/// <summary>
/// A message passed to WindowMessageReceived handlers. A handler that sets Handled makes Result
/// the window procedure's return value; otherwise the message goes on to the window's own
/// procedure.
/// </summary>
public sealed class WindowMessageEventArgs : EventArgs
{
    internal WindowMessageEventArgs(Message message)
    {
        Message = message;
    }

    public Message Message { get; }

    public bool Handled { get; set; }

    public nint Result { get; set; }
}

/// <summary>
/// Subclasses a window's procedure for as long as the monitor lives and raises
/// WindowMessageReceived for every message. It must be created and disposed on the thread that
/// owns the window, as SetWindowSubclass requires.
/// </summary>
public sealed class WindowMessageMonitor : IDisposable
{
    private delegate nint SUBCLASSPROC(nint hWnd, uint uMsg, nuint wParam, nint lParam, nuint uIdSubclass, nuint dwRefData);

    [DllImport("comctl32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool SetWindowSubclass(nint hWnd, SUBCLASSPROC pfnSubclass, nuint uIdSubclass, nuint dwRefData);

    [DllImport("comctl32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool RemoveWindowSubclass(nint hWnd, SUBCLASSPROC pfnSubclass, nuint uIdSubclass);

    [DllImport("comctl32.dll")]
    private static extern nint DefSubclassProc(nint hWnd, uint uMsg, nuint wParam, nint lParam);

    /// <summary>
    /// Each monitor takes its own subclass id, so several monitors can hook the same window.
    /// </summary>
    private static long s_nextId;

    private readonly nint _hwnd;
    private readonly nuint _id;
    /// <summary>
    /// Held in a field so the delegate stays alive while native code holds its pointer.
    /// </summary>
    private readonly SUBCLASSPROC _proc;
    private bool _disposed;

    public event EventHandler<WindowMessageEventArgs>? WindowMessageReceived;

    public WindowMessageMonitor(nint hwnd)
    {
        _hwnd = hwnd;
        _id = (nuint)Interlocked.Increment(ref s_nextId);
        _proc = WindowProc;
        if (!SetWindowSubclass(_hwnd, _proc, _id, 0))
        {
            // Fails when called off the thread that owns the window.
            throw new InvalidOperationException("The window's messages could not be hooked.");
        }
    }

    private nint WindowProc(nint hWnd, uint uMsg, nuint wParam, nint lParam, nuint uIdSubclass, nuint dwRefData)
    {
        var handler = WindowMessageReceived;
        if (handler != null)
        {
            var args = new WindowMessageEventArgs(new Message(hWnd, uMsg, wParam));
            handler(this, args);
            if (args.Handled)
            {
                return args.Result;
            }
        }

        return DefSubclassProc(hWnd, uMsg, wParam, lParam);
    }

    /// <summary>
    /// Removes the subclass; the window's messages then go straight to its own procedure again.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;
        RemoveWindowSubclass(_hwnd, _proc, _id);
    }
}
