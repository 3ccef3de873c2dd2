/*
 * Runs the tray-resident application. The constructor builds a dependency-injection host of
 * singleton services and starts their initialization. OnLaunched then checks for a single
 * instance, installs crash handling, creates the tray icon and screenshot hotkey, and handles the
 * first run. Tray commands defined in App.xaml resources open the settings and welcome windows,
 * each created once and then reused. While HandleClosedEvents is true, those windows hide instead
 * of closing; exit turns the flag off so they can really close before the process ends. Other code
 * reaches services through the static GetService.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Mitalia.Api;
using Mitalia.Contracts.Services;
using Mitalia.Helpers;
using Mitalia.Services;
using Mitalia.Utils;
using Mitalia.ViewModels;

namespace Mitalia;

public partial class App : Application
{
    public const bool DEBUG = false;

    public H.NotifyIcon.TaskbarIcon? TrayIcon
    {
        get; private set;
    }

    public Window? m_window
    {
        get; set;
    }

    public WelcomeWindow? welcomeWindow
    {
        get; set;
    }

    public SurveyWindow? surveyWindow
    {
        get; set;
    }

    public RateWindow? rateWindow
    {
        get; set;
    }

    /// <summary>
    /// While true, the Closed handlers of the settings and welcome windows cancel the close and
    /// hide the window, so each instance is reused. The exit command sets this to false first.
    /// </summary>
    public bool HandleClosedEvents { get; set; } = true;

    public IHost Host
    {
        get;
    }

    public App()
    {
        InitializeComponent();

        // Every registration is a singleton, so each GetService call for a given type returns the
        // same instance for the app's lifetime.
        Host = Microsoft.Extensions.Hosting.Host.
        CreateDefaultBuilder().
        UseContentRoot(AppContext.BaseDirectory).
        ConfigureServices((context, services) =>
        {
            // Services
            services.AddSingleton<IAutorunService, AutorunService>();
            services.AddSingleton<ILocalSettingsService, LocalSettingsService>();
            services.AddSingleton<IFileService, FileService>();
            services.AddSingleton<IThemeService, ThemeService>();
            services.AddSingleton<IScreenService, ScreenService>();
            services.AddSingleton<IAutoSaveService, AutoSaveService>();
            services.AddSingleton<ISaveHistoryService, SaveHistoryService>();
            services.AddSingleton<ToolbarViewModel>();
            services.AddSingleton<ApiService>();
            services.AddSingleton<ISurveyService, SurveyService>();
            services.AddSingleton<IRateService, RateService>();
            services.AddSingleton<IVideoQualityService, VideoQualityService>();
            services.AddSingleton<IVideoRecorderService, H264TranscodingVideoRecorderService>();
            services.AddSingleton<IVideoSaveService, VideoSaveService>();
            services.AddSingleton<ICameraPreviewService, CameraPreviewService>();
            services.AddSingleton<IAudioDeviceService, AudioDeviceService>();
            services.AddSingleton<ILicenseService, LicenseService>();
            services.AddSingleton<VideoRecordViewModel>();
        }).
        Build();

        // Settings are initialized first and synchronously. The async initializers below are
        // started without being awaited, so the constructor returns while they may still be
        // running.
        GetService<ILocalSettingsService>().Initialize();
        GetService<IThemeService>().InitTheme();
        GetService<ISurveyService>().InitializeAsync();
        GetService<IRateService>().InitializeAsync();
        GetService<IAutoSaveService>().InitializeAsync();
        GetService<ISaveHistoryService>().InitializeAsync();
        GetService<IVideoSaveService>().InitializeAsync();
        GetService<IVideoQualityService>().InitializeAsync();
        GetService<ILicenseService>().InitializeAsync();

        UnhandledException += App_UnhandledException;
    }

    private void App_UnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
    {
    }

    /// <summary>
    /// Resolves the service from the running App's host. A type that is not registered above comes
    /// back as null from the container and is turned into an ArgumentException here, never a null
    /// return.
    /// </summary>
    public static T GetService<T>()
        where T : class
    {
        if ((App.Current as App)!.Host.Services.GetService(typeof(T)) is not T service)
        {
            throw new ArgumentException($"{typeof(T)} needs to be registered in ConfigureServices within App.xaml.cs.");
        }

        return service;
    }

    /// <summary>
    /// Steps run in this order: single-instance check, crash guard, notifications, tray icon and
    /// hotkey, then the awaited run counter. On the first run the welcome window opens and autorun
    /// is enabled before the priority loop starts.
    /// </summary>
    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        SingleInstanceService.isOneInstance();
        CrashGuard.InstallOnCurrentThread();
        SaveNotificationService.Initialize();
        InitializeTrayIcon();
        Utils.KeyCombination.ScreenshotCombination.Instance.RegisterHotkey();

        FirstRun firstRun = await FirstRun.GetInstance();
        GoogleAnalyticsService.Instance.sendRunEvent(firstRun.GetRunCount(), RuntimeHelper.GetVersion());
        if (firstRun.IsFirstRunApp())
        {
            HelpApplicationCommand_ExecuteRequested(null, null);
            await GetService<IAutorunService>().EnableAsync();
        }

        DisableEcoQosPeriodic();
    }

    /// <summary>
    /// Runs on a thread-pool thread for ten passes, each after a 10-second wait. The EcoQoS and
    /// priority calls therefore repeat for about 100 seconds after launch and then stop.
    /// </summary>
    private void DisableEcoQosPeriodic()
    {
        Task.Run(async () =>
        {
            for (int i = 0; i < 10; i++)
            {
                await Task.Delay(10000);
                ProcessHelper.DisableEcoQoS();
                ProcessHelper.BoostProcessPriority();
            }
        });
    }

    private void TrayScreenshot_Click(XamlUICommand sender, ExecuteRequestedEventArgs e)
    {
        // Blocks the calling thread for 100 ms before the capture starts.
        Thread.Sleep(100);
        Utils.KeyCombination.ScreenshotCombination.Instance.Screenshot();
    }

    private void InitializeTrayIcon()
    {
        // The command and tray icon keys must exist in App.xaml resources. The screenshot
        // command's handler is wrapped in a 700 ms ThrottleFunction before it is attached.
        var screenshotCommand = (XamlUICommand)Resources["ScreenshotCommand"];
        var throttle = new ThrottleFunction(TimeSpan.FromMilliseconds(700));
        screenshotCommand.ExecuteRequested += throttle.Throttle<XamlUICommand, ExecuteRequestedEventArgs>(TrayScreenshot_Click);

        ((XamlUICommand)Resources["SettingsApplicationCommand"]).ExecuteRequested += SettingsApplicationCommand_ExecuteRequested;
        ((XamlUICommand)Resources["HelpApplicationCommand"]).ExecuteRequested += HelpApplicationCommand_ExecuteRequested;
        ((XamlUICommand)Resources["ReportBugCommand"]).ExecuteRequested += ReportBugCommand_ExecuteRequested;
        ((XamlUICommand)Resources["ExitApplicationCommand"]).ExecuteRequested += ExitApplicationCommand_ExecuteRequested;

        TrayIcon = (H.NotifyIcon.TaskbarIcon)Resources["TrayIcon"];
        TrayIcon.ForceCreate(true);
        // The tooltip shows the key combination read from settings once, at this point.
        TrayIcon.ToolTipText = "Mitalia (Press " + Utils.KeyCombination.ScreenshotCombination.loadKeyCombinationFromSettings() + " to take a screenshot)";
    }

    /// <summary>
    /// The first call creates the welcome window and wires its handlers; later calls reuse it. If
    /// the window is already visible, Close goes through the Closed handler, which hides it, and
    /// Show then brings it back.
    /// </summary>
    private void HelpApplicationCommand_ExecuteRequested(object? sender, ExecuteRequestedEventArgs? args)
    {
        if (welcomeWindow == null)
        {
            welcomeWindow = new WelcomeWindow();
            welcomeWindow.Closed += (s, e) =>
            {
                if (HandleClosedEvents)
                {
                    e.Handled = true;
                    WinUIEx.WindowExtensions.Hide(welcomeWindow);
                }
            };
            // Opens settings and, when m_window is a SettingsWindow, selects its Screenshots
            // section.
            welcomeWindow.ChangeHotkey += (s, e) =>
            {
                SettingsApplicationCommand_ExecuteRequested(null, null);
                if (m_window is SettingsWindow settingsWindow)
                {
                    settingsWindow.SelectSection("Screenshots");
                }
            };
            WinUIEx.WindowExtensions.Show(welcomeWindow);
            return;
        }

        if (welcomeWindow.Visible)
        {
            welcomeWindow.Close();
            WinUIEx.WindowExtensions.Show(welcomeWindow);
            return;
        }

        WinUIEx.WindowExtensions.Show(welcomeWindow);
    }

    /// <summary>
    /// Uses the same create-once, hide-on-close pattern as the welcome window, for the settings
    /// window held in m_window.
    /// </summary>
    private void SettingsApplicationCommand_ExecuteRequested(object? sender, ExecuteRequestedEventArgs? args)
    {
        if (m_window == null)
        {
            m_window = new SettingsWindow();
            m_window.Closed += (s, e) =>
            {
                if (HandleClosedEvents)
                {
                    e.Handled = true;
                    WinUIEx.WindowExtensions.Hide(m_window);
                }
            };
            WinUIEx.WindowExtensions.Show(m_window);
            return;
        }

        if (m_window.Visible)
        {
            m_window.Close();
            WinUIEx.WindowExtensions.Show(m_window);
            return;
        }

        WinUIEx.WindowExtensions.Show(m_window);
    }

    private void ReportBugCommand_ExecuteRequested(object? sender, ExecuteRequestedEventArgs? args)
    {
        string url = "https://feedback.example/";
        Process.Start(new ProcessStartInfo
        {
            FileName = url,
            UseShellExecute = true
        });
    }

    /// <summary>
    /// HandleClosedEvents must be cleared before the Close calls, or the Closed handlers would
    /// cancel them and only hide the windows. If no settings window was ever created,
    /// Environment.Exit ends the process; otherwise the process is killed.
    /// </summary>
    private void ExitApplicationCommand_ExecuteRequested(object? sender, ExecuteRequestedEventArgs? args)
    {
        HandleClosedEvents = false;
        SaveNotificationService.Unregister();
        TrayIcon?.Dispose();
        m_window?.Close();
        welcomeWindow?.Close();
        surveyWindow?.Close();
        if (m_window == null)
        {
            Environment.Exit(0);
        }

        Process.GetCurrentProcess().Kill();
    }
}
