// Stand-in for the WinUIEx package (not served here): a small working replacement written from
// this project's calls. WindowEx, WindowExtensions and CompositionBrushBackdrop carry only the
// members the app uses, done through AppWindow, its OverlappedPresenter and user32.
using System.Runtime.InteropServices;
using Microsoft.UI.Composition;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.Graphics;

namespace WinUIEx;

/// <summary>
/// A Window whose chrome and size are set through properties. The Is* flags go to the window's
/// OverlappedPresenter (one is set if the window has another presenter); Width and Height are in
/// DIPs and are scaled by the window's DPI to the physical size of the AppWindow.
/// </summary>
public class WindowEx : Window
{
    [DllImport("user32.dll")]
    private static extern uint GetDpiForWindow(nint hwnd);

    public bool IsAlwaysOnTop
    {
        get => Presenter.IsAlwaysOnTop;
        set => Presenter.IsAlwaysOnTop = value;
    }

    /// <summary>
    /// Hiding the title bar keeps the border as it is; showing it also turns the border on, which
    /// the presenter requires.
    /// </summary>
    public bool IsTitleBarVisible
    {
        get => Presenter.HasTitleBar;
        set => Presenter.SetBorderAndTitleBar(Presenter.HasBorder || value, value);
    }

    public bool IsMaximizable
    {
        get => Presenter.IsMaximizable;
        set => Presenter.IsMaximizable = value;
    }

    public bool IsMinimizable
    {
        get => Presenter.IsMinimizable;
        set => Presenter.IsMinimizable = value;
    }

    public bool IsResizable
    {
        get => Presenter.IsResizable;
        set => Presenter.IsResizable = value;
    }

    /// <summary>
    /// Whether the window appears in the taskbar and Alt+Tab.
    /// </summary>
    public bool IsShownInSwitchers
    {
        get => AppWindow.IsShownInSwitchers;
        set => AppWindow.IsShownInSwitchers = value;
    }

    /// <summary>
    /// Outer width in DIPs; at 150% scaling a width of 380 is 570 physical pixels.
    /// </summary>
    public double Width
    {
        get => AppWindow.Size.Width / Scale;
        set => AppWindow.Resize(new SizeInt32((int)Math.Round(value * Scale), AppWindow.Size.Height));
    }

    /// <summary>
    /// Outer height in DIPs, scaled like Width.
    /// </summary>
    public double Height
    {
        get => AppWindow.Size.Height / Scale;
        set => AppWindow.Resize(new SizeInt32(AppWindow.Size.Width, (int)Math.Round(value * Scale)));
    }

    private double Scale
    {
        get
        {
            var dpi = GetDpiForWindow(this.GetWindowHandle());
            // GetDpiForWindow returns 0 for an invalid handle; 96 DPI (scale 1) is used then.
            return dpi == 0 ? 1.0 : dpi / 96d;
        }
    }

    private OverlappedPresenter Presenter
    {
        get
        {
            if (AppWindow.Presenter is OverlappedPresenter presenter)
            {
                return presenter;
            }

            presenter = OverlappedPresenter.Create();
            AppWindow.SetPresenter(presenter);
            return presenter;
        }
    }
}

/// <summary>
/// Window helpers used as extension methods or called statically.
/// </summary>
public static class WindowExtensions
{
    /// <summary>
    /// The HWND behind the window.
    /// </summary>
    public static nint GetWindowHandle(this Window window)
        => WinRT.Interop.WindowNative.GetWindowHandle(window);

    /// <summary>
    /// Shows the window and activates it; also works for a window that was never activated or was
    /// hidden with Hide.
    /// </summary>
    public static void Show(this Window window) => window.AppWindow.Show();

    /// <summary>
    /// Hides the window without closing it, so it can be shown again.
    /// </summary>
    public static void Hide(this Window window) => window.AppWindow.Hide();

    /// <summary>
    /// Centres the window, at its current size, in the work area of the display it is on.
    /// </summary>
    public static void CenterOnScreen(this Window window)
    {
        var appWindow = window.AppWindow;
        var workArea = DisplayArea.GetFromWindowId(appWindow.Id, DisplayAreaFallback.Nearest).WorkArea;
        var size = appWindow.Size;
        appWindow.Move(new PointInt32(
            workArea.X + (workArea.Width - size.Width) / 2,
            workArea.Y + (workArea.Height - size.Height) / 2));
    }

    /// <summary>
    /// Moves the window's top-left corner to the given point in physical screen pixels.
    /// </summary>
    public static void Move(this Window window, int x, int y)
        => window.AppWindow.Move(new PointInt32(x, y));
}

/// <summary>
/// A system backdrop that fills the window with a composition brush of the derived class's
/// making. The brush is created on the system compositor of the UI thread when the backdrop
/// connects to its window.
/// </summary>
public abstract class CompositionBrushBackdrop : SystemBackdrop
{
    [StructLayout(LayoutKind.Sequential)]
    private struct DispatcherQueueOptions
    {
        public int dwSize;
        public int threadType;
        public int apartmentType;
    }

    private const int DQTYPE_THREAD_CURRENT = 2;
    private const int DQTAT_COM_NONE = 0;

    [DllImport("CoreMessaging.dll")]
    private static extern int CreateDispatcherQueueController(DispatcherQueueOptions options, out nint dispatcherQueueController);

    /// <summary>
    /// One compositor for all backdrops on the UI thread, created on first use.
    /// </summary>
    private static Windows.UI.Composition.Compositor? s_compositor;

    /// <summary>
    /// Kept so the system dispatcher queue the compositor needs lives as long as the process.
    /// </summary>
    private static Windows.System.DispatcherQueueController? s_dispatcherQueueController;

    /// <summary>
    /// Makes the brush that is set as the window's backdrop.
    /// </summary>
    protected abstract Windows.UI.Composition.CompositionBrush CreateBrush(Windows.UI.Composition.Compositor compositor);

    protected override void OnTargetConnected(ICompositionSupportsSystemBackdrop connectedTarget, XamlRoot xamlRoot)
    {
        base.OnTargetConnected(connectedTarget, xamlRoot);
        connectedTarget.SystemBackdrop = CreateBrush(GetCompositor());
    }

    /// <summary>
    /// The system compositor needs a Windows.System dispatcher queue on the thread; WinUI's UI
    /// thread only has its own kind, so one is created for the thread the first time.
    /// </summary>
    private static Windows.UI.Composition.Compositor GetCompositor()
    {
        if (s_compositor != null)
        {
            return s_compositor;
        }

        if (Windows.System.DispatcherQueue.GetForCurrentThread() == null && s_dispatcherQueueController == null)
        {
            var options = new DispatcherQueueOptions
            {
                dwSize = Marshal.SizeOf<DispatcherQueueOptions>(),
                threadType = DQTYPE_THREAD_CURRENT,
                apartmentType = DQTAT_COM_NONE,
            };
            Marshal.ThrowExceptionForHR(CreateDispatcherQueueController(options, out var controller));
            s_dispatcherQueueController = Windows.System.DispatcherQueueController.FromAbi(controller);
            Marshal.Release(controller);
        }

        s_compositor = new Windows.UI.Composition.Compositor();
        return s_compositor;
    }
}
