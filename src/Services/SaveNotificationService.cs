/*
 * Shows Windows app notifications after a screenshot is saved or OCR finishes, and opens the saved
 * folder when a save notification is clicked. Initialize must run first: it hooks the click
 * handler and registers with AppNotificationManager, and only success sets the flag that every
 * Show method and Unregister check. All notification failures are swallowed so they never
 * interrupt the caller.
 */
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using Microsoft.Windows.ApplicationModel.Resources;

namespace Mitalia.Services;

public static class SaveNotificationService
{
    private const string ACTION_KEY = "action";
    private const string ACTION_OPEN_FOLDER = "openSaveFolder";
    private const string PATH_KEY = "path";
    private static bool _initialized;

    public static void Initialize()
    {
        try
        {
            // The handler is attached before Register so clicks on notifications are routed to it.
            AppNotificationManager.Default.NotificationInvoked += OnNotificationInvoked;
            AppNotificationManager.Default.Register();
            // Set only when both calls succeed; otherwise every later call is a silent no-op.
            _initialized = true;
        }
        catch (Exception)
        {
        }
    }

    public static void Unregister()
    {
        if (!_initialized) return;
        try { AppNotificationManager.Default.Unregister(); } catch { }
    }

    public static void ShowSaveNotification(string directoryPath)
    {
        if (!_initialized) return;
        if (string.IsNullOrEmpty(directoryPath)) return;

        try
        {
            var loader = new ResourceLoader();
            var title = loader.GetString("SaveNotificationTitle") ?? "Screenshot saved";
            var hint = loader.GetString("SaveNotificationClickHint") ?? "Click to open folder";

            // The two arguments come back in args.Arguments when the notification is clicked. The
            // text lines are title, folder path and click hint.
            var builder = new AppNotificationBuilder()
                .AddArgument(ACTION_KEY, ACTION_OPEN_FOLDER)
                .AddArgument(PATH_KEY, directoryPath)
                .AddText(title)
                .AddText(directoryPath)
                .AddText(hint);

            var notification = builder.BuildNotification();
            // The notification is removed from the notification center when the machine restarts.
            notification.ExpiresOnReboot = true;

            AppNotificationManager.Default.Show(notification);
        }
        catch
        {
        }
    }

    public static void ShowOcrNotification()
    {
        if (!_initialized) return;

        try
        {
            var loader = new ResourceLoader();
            var title = loader.GetString("OcrNotificationTitle") ?? "Text recognized and copied to clipboard";

            // No arguments are attached, so clicking this notification finds no action key and the
            // handler does nothing.
            var notification = new AppNotificationBuilder()
                .AddText(title)
                .BuildNotification();
            notification.ExpiresOnReboot = true;

            AppNotificationManager.Default.Show(notification);
        }
        catch
        {
        }
    }

    public static void ShowOcrErrorNotification()
    {
        if (!_initialized) return;

        try
        {
            var loader = new ResourceLoader();
            var title = loader.GetString("OcrErrorNotificationTitle") ?? "Не удалось распознать текст";

            var notification = new AppNotificationBuilder()
                .AddText(title)
                .BuildNotification();
            notification.ExpiresOnReboot = true;

            AppNotificationManager.Default.Show(notification);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Runs when a notification is clicked. It acts only on a save notification carrying a
    /// non-empty path, and opens that folder in Explorer with the path passed as the argument.
    /// </summary>
    private static void OnNotificationInvoked(AppNotificationManager sender, AppNotificationActivatedEventArgs args)
    {
        try
        {
            if (args.Arguments.TryGetValue(ACTION_KEY, out var action) &&
                action == ACTION_OPEN_FOLDER &&
                args.Arguments.TryGetValue(PATH_KEY, out var path) &&
                !string.IsNullOrEmpty(path))
            {
                var psi = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "explorer.exe",
                    Arguments = path,
                    UseShellExecute = true
                };
                System.Diagnostics.Process.Start(psi);
            }
        }
        catch
        {
        }
    }
}
