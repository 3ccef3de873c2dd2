// Stand-in for the H.NotifyIcon.WinUI package's TaskbarIcon (that package is not served here): a
// small working replacement written from this project's calls. It hands on to the served
// H.NotifyIcon core package, whose TrayIconWithContextMenu shows the icon and its Win32 menu.
using System.Runtime.InteropServices;
using H.NotifyIcon.Core;
using H.NotifyIcon.EfficiencyMode;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace H.NotifyIcon;

/// <summary>
/// A tray icon declared in XAML. ForceCreate puts it in the notification area with ToolTipText
/// as its tooltip and a context menu built from the ContextFlyout's items; choosing a menu item
/// runs the item's command on the UI thread.
/// </summary>
public class TaskbarIcon : FrameworkElement, IDisposable
{
    private const uint IMAGE_ICON = 1;
    private const uint LR_LOADFROMFILE = 0x00000010;
    private const int SM_CXSMICON = 49;
    private const int SM_CYSMICON = 50;
    private const int IDI_APPLICATION = 32512;

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern nint LoadImage(nint hInst, string name, uint type, int cx, int cy, uint fuLoad);

    [DllImport("user32.dll")]
    private static extern nint LoadIcon(nint hInstance, nint lpIconName);

    [DllImport("user32.dll")]
    private static extern bool DestroyIcon(nint hIcon);

    [DllImport("user32.dll")]
    private static extern int GetSystemMetrics(int nIndex);

    private TrayIconWithContextMenu? _trayIcon;
    private nint _icon;
    /// <summary>
    /// True when the icon was loaded from the app's file and so must be destroyed; the system's
    /// shared application icon must not be.
    /// </summary>
    private bool _ownsIcon;
    private string _toolTipText = string.Empty;

    /// <summary>
    /// The tooltip of the tray icon; once the icon exists a change shows at once.
    /// </summary>
    public string ToolTipText
    {
        get => _toolTipText;
        set
        {
            _toolTipText = value;
            _trayIcon?.UpdateToolTip(value);
        }
    }

    /// <summary>
    /// Creates the tray icon. The icon is Assets\AppIcon.ico beside the executable, or the system's
    /// application icon when that file is missing. With enablesEfficiencyMode the process is put in
    /// Windows efficiency mode, as a tray app idling in the background would be.
    /// </summary>
    public void ForceCreate(bool enablesEfficiencyMode = true)
    {
        LoadTrayIcon();

        var trayIcon = new TrayIconWithContextMenu
        {
            ToolTip = _toolTipText,
            Icon = _icon,
            ContextMenu = BuildContextMenu(),
        };
        // The core creates the icon, and runs its message window and menu, on a thread of its
        // own. A tooltip set while that thread is still creating the icon could be lost, so the
        // latest one is applied again once the icon exists.
        trayIcon.Created += (_, _) => trayIcon.UpdateToolTip(_toolTipText);
        _trayIcon = trayIcon;
        trayIcon.Create();

        if (enablesEfficiencyMode)
        {
            EfficiencyModeUtilities.SetEfficiencyMode(true);
        }
    }

    /// <summary>
    /// One menu entry per MenuFlyoutItem, in order, and a separator per MenuFlyoutSeparator. An
    /// item's text is its Text, or the Label of its XamlUICommand when Text is empty. The menu is
    /// shown on the core's thread, so a click is queued to this element's UI thread, where the
    /// command runs if it can execute.
    /// </summary>
    private PopupMenu BuildContextMenu()
    {
        var menu = new PopupMenu();
        if (ContextFlyout is not MenuFlyout flyout)
        {
            return menu;
        }

        var dispatcherQueue = DispatcherQueue;
        foreach (var item in flyout.Items)
        {
            if (item is MenuFlyoutSeparator)
            {
                menu.Items.Add(new PopupMenuSeparator());
            }
            else if (item is MenuFlyoutItem menuItem)
            {
                var command = menuItem.Command;
                var parameter = menuItem.CommandParameter;
                var text = string.IsNullOrEmpty(menuItem.Text) ? (command as XamlUICommand)?.Label ?? string.Empty : menuItem.Text;
                menu.Items.Add(new PopupMenuItem(text, (_, _) => dispatcherQueue.TryEnqueue(() =>
                {
                    if (command != null && command.CanExecute(parameter))
                    {
                        command.Execute(parameter);
                    }
                })));
            }
        }

        return menu;
    }

    private void LoadTrayIcon()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "Assets", "AppIcon.ico");
        if (File.Exists(path))
        {
            // The small-icon size is the one the notification area draws.
            _icon = LoadImage(0, path, IMAGE_ICON, GetSystemMetrics(SM_CXSMICON), GetSystemMetrics(SM_CYSMICON), LR_LOADFROMFILE);
            _ownsIcon = _icon != 0;
        }

        if (_icon == 0)
        {
            _icon = LoadIcon(0, IDI_APPLICATION);
        }
    }

    /// <summary>
    /// Removes the icon from the notification area and frees it.
    /// </summary>
    public void Dispose()
    {
        _trayIcon?.Dispose();
        _trayIcon = null;

        if (_ownsIcon)
        {
            DestroyIcon(_icon);
            _ownsIcon = false;
        }
        _icon = 0;
    }
}
