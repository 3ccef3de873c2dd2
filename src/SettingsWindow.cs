using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Mitalia.Contracts.Services;
using Mitalia.Utils;
using Mitalia.Utils.KeyCombination;
using Windows.Storage.Pickers;
using Windows.System;
using WinRT.Interop;
using WinUIEx;

namespace Mitalia;

/// <summary>
/// The settings, in three sections picked from a navigation pane: Screenshots, Video and General.
/// App creates it once and turns closing it into hiding; each time it shows, the controls are
/// filled again from the services and local settings, and each change is stored at once.
/// </summary>
public sealed class SettingsWindow : WindowEx
{
    private const string CAPTURE_CURSOR_KEY = "CaptureCursorEnabled";
    private const string SAVE_HISTORY_ENABLED_KEY = "SaveHistoryEnabled";

    /// <summary>
    /// What the theme box shows, in its order; System follows the Windows theme.
    /// </summary>
    private static readonly (string Text, ElementTheme Theme)[] Themes =
    {
        ("Light", ElementTheme.Light),
        ("Dark", ElementTheme.Dark),
        ("System", ElementTheme.Default),
    };

    private readonly ILocalSettingsService _localSettings = App.GetService<ILocalSettingsService>();
    private readonly IAutoSaveService _autoSave = App.GetService<IAutoSaveService>();
    private readonly ISaveHistoryService _saveHistory = App.GetService<ISaveHistoryService>();
    private readonly IVideoSaveService _videoSave = App.GetService<IVideoSaveService>();
    private readonly IVideoQualityService _videoQuality = App.GetService<IVideoQualityService>();
    private readonly IAutorunService _autorun = App.GetService<IAutorunService>();
    private readonly IThemeService _theme = App.GetService<IThemeService>();

    private readonly NavigationView _navigation;
    private readonly Dictionary<string, ScrollViewer> _sections = new();

    private readonly TextBox _hotkeyBox;
    private readonly InfoBar _snippingToolBar;
    private readonly ToggleSwitch _captureCursorSwitch;
    private readonly ToggleSwitch _autoSaveSwitch;
    private readonly TextBlock _autoSaveFolderText;
    private readonly Button _autoSaveFolderButton;
    private readonly ToggleSwitch _saveHistorySwitch;
    private readonly Button _clearHistoryButton;
    private readonly ToggleSwitch _videoSaveSwitch;
    private readonly TextBlock _videoSaveFolderText;
    private readonly Button _videoSaveFolderButton;
    private readonly ComboBox _qualityBox;
    private readonly ToggleSwitch _autorunSwitch;
    private readonly ComboBox _themeBox;

    /// <summary>
    /// Set while LoadAsync puts the stored values into the controls, so their change handlers do
    /// not store them again.
    /// </summary>
    private bool _loading;

    /// <summary>
    /// Whether the settings window is shown. While it is, ScreenshotCombination lets the hotkey
    /// pass instead of starting a capture.
    /// </summary>
    public static bool IsCurrentlyVisible { get; private set; }

    public SettingsWindow()
    {
        Title = "Mitalia Settings";
        IsMaximizable = false;
        Width = 760;
        Height = 620;
        SystemBackdrop = new MicaBackdrop();

        _navigation = new NavigationView
        {
            PaneDisplayMode = NavigationViewPaneDisplayMode.Left,
            IsBackButtonVisible = NavigationViewBackButtonVisible.Collapsed,
            IsPaneToggleButtonVisible = false,
            IsSettingsVisible = false,
            OpenPaneLength = 200
        };
        _navigation.SelectionChanged += (_, e) =>
        {
            if (e.SelectedItem is NavigationViewItem { Tag: string name })
                _navigation.Content = _sections[name];
        };

        // Screenshots
        _hotkeyBox = new TextBox
        {
            IsReadOnly = true,
            Width = 240,
            HorizontalAlignment = HorizontalAlignment.Left
        };
        _hotkeyBox.PreviewKeyDown += HotkeyBox_Key;
        // Windows hands Print Screen to windows only as a key release.
        _hotkeyBox.PreviewKeyUp += (s, e) =>
        {
            if (e.Key == VirtualKey.Snapshot)
                HotkeyBox_Key(s, e);
        };

        var releaseButton = new Button { Content = "Use Print Screen for Mitalia" };
        _snippingToolBar = new InfoBar
        {
            Severity = InfoBarSeverity.Warning,
            IsClosable = false,
            Title = "Print Screen opens Snipping Tool",
            Message = "Windows gives the Print Screen key to Snipping Tool, so it can't start a Mitalia screenshot.",
            ActionButton = releaseButton
        };
        releaseButton.Click += (_, _) =>
        {
            if (PrintScreenBinding.ReleaseFromSnippingTool())
            {
                _snippingToolBar.IsOpen = false;
                ScreenshotCombination.Instance.RegisterHotkey();
            }
        };

        _captureCursorSwitch = new ToggleSwitch { Header = "Show the mouse pointer in screenshots" };
        _captureCursorSwitch.Toggled += (_, _) => Store(() => _localSettings.SaveSettingAsync(CAPTURE_CURSOR_KEY, _captureCursorSwitch.IsOn));

        _autoSaveSwitch = new ToggleSwitch { Header = "Save screenshots to a folder without asking" };
        // Turning it on keeps the folder last used, or the default one.
        _autoSaveSwitch.Toggled += (_, _) => Store(() => _autoSaveSwitch.IsOn ? _autoSave.EnableAsync(_autoSave.SaveDirectory) : _autoSave.DisableAsync());
        _autoSaveFolderText = FolderText();
        _autoSaveFolderButton = new Button { Content = "Change folder" };
        _autoSaveFolderButton.Click += (_, _) => Store(async () =>
        {
            var folder = await PickFolderAsync();
            if (folder != null)
                await _autoSave.EnableAsync(folder);
        });

        _saveHistorySwitch = new ToggleSwitch { Header = "Remember the folders screenshots were saved to" };
        _saveHistorySwitch.Toggled += (_, _) => Store(async () =>
        {
            await _localSettings.SaveSettingAsync(SAVE_HISTORY_ENABLED_KEY, _saveHistorySwitch.IsOn);
            // SaveHistoryService reads the setting in InitializeAsync, so it reads it again now.
            await _saveHistory.InitializeAsync();
        });
        _clearHistoryButton = new Button { Content = "Clear history" };
        _clearHistoryButton.Click += (_, _) => Store(() =>
        {
            _saveHistory.ClearHistory();
            return Task.CompletedTask;
        });

        // Video
        _videoSaveSwitch = new ToggleSwitch { Header = "Save recordings to a folder without asking" };
        _videoSaveSwitch.Toggled += (_, _) => Store(() => _videoSaveSwitch.IsOn ? _videoSave.EnableAsync(_videoSave.SaveDirectory) : _videoSave.DisableAsync());
        _videoSaveFolderText = FolderText();
        _videoSaveFolderButton = new Button { Content = "Change folder" };
        _videoSaveFolderButton.Click += (_, _) => Store(async () =>
        {
            var folder = await _videoSave.PickDirectoryAsync(this.GetWindowHandle());
            if (!string.IsNullOrWhiteSpace(folder))
                await _videoSave.EnableAsync(folder);
        });

        _qualityBox = new ComboBox { Header = "Recording quality", MinWidth = 200 };
        foreach (var quality in _videoQuality.Qualities)
            _qualityBox.Items.Add(quality);
        _qualityBox.SelectionChanged += (_, _) => Store(() => _videoQuality.SetQualityAsync((string)_qualityBox.SelectedItem));

        // General
        _autorunSwitch = new ToggleSwitch { Header = "Start Mitalia with Windows" };
        _autorunSwitch.Toggled += (_, _) => Store(() => _autorunSwitch.IsOn ? _autorun.EnableAsync() : _autorun.DisableAsync());

        _themeBox = new ComboBox { Header = "Theme", MinWidth = 200 };
        foreach (var (text, _) in Themes)
            _themeBox.Items.Add(text);
        _themeBox.SelectionChanged += (_, _) => Store(() => _theme.SetThemeAsync(Themes[_themeBox.SelectedIndex].Theme));

        AddSection("Screenshots", Symbol.Camera,
            Group("Screenshot hotkey",
                new TextBlock { Text = "Click the box, then press the keys you want to use.", Opacity = 0.7 },
                _hotkeyBox,
                _snippingToolBar),
            _captureCursorSwitch,
            Group(null, _autoSaveSwitch, Row(_autoSaveFolderText, _autoSaveFolderButton)),
            Group(null, _saveHistorySwitch, _clearHistoryButton));
        AddSection("Video", Symbol.Video,
            Group(null, _videoSaveSwitch, Row(_videoSaveFolderText, _videoSaveFolderButton)),
            _qualityBox);
        AddSection("General", Symbol.Setting,
            _autorunSwitch,
            _themeBox);

        var root = new Grid();
        root.Children.Add(_navigation);
        Content = root;
        _theme.Apply(root);

        AppWindow.Changed += (sender, e) =>
        {
            if (!e.DidVisibilityChange)
                return;

            IsCurrentlyVisible = sender.IsVisible;
            if (sender.IsVisible)
                _ = LoadAsync();
        };

        SelectSection("Screenshots");
        _ = LoadAsync();
        this.CenterOnScreen();
    }

    /// <summary>
    /// Shows the section of that name ("Screenshots", "Video" or "General"); another name changes
    /// nothing.
    /// </summary>
    public void SelectSection(string name)
    {
        var item = _navigation.MenuItems.OfType<NavigationViewItem>().FirstOrDefault(i => (string)i.Tag == name);
        if (item != null)
            _navigation.SelectedItem = item;
    }

    /// <summary>
    /// Takes the pressed combination as the new hotkey. ToString is empty while the key pressed is
    /// a held modifier, such as Ctrl on its own, so those presses are waited past.
    /// </summary>
    private async void HotkeyBox_Key(object sender, KeyRoutedEventArgs e)
    {
        e.Handled = true;
        var text = KeyCombination.FromKeyRoutedEventArgs(e).ToString();
        if (text.Length == 0)
            return;

        _hotkeyBox.Text = text;
        await _localSettings.SaveString(ScreenshotCombination.STORAGE_KEY, text);
        // RegisterHotkey releases the old combination before it registers the stored one.
        ScreenshotCombination.Instance.RegisterHotkey();
    }

    /// <summary>
    /// Runs a change made in the window, then fills the controls from what was kept, so a change
    /// that fails (a folder that cannot be made, say) shows the value still in force.
    /// </summary>
    private async void Store(Func<Task> change)
    {
        if (_loading)
            return;

        try
        {
            await change();
        }
        catch (Exception)
        {
            // The reload below shows what is still stored.
        }

        await LoadAsync();
    }

    private async Task LoadAsync()
    {
        _loading = true;
        try
        {
            _hotkeyBox.Text = ScreenshotCombination.loadKeyCombinationFromSettings();
            _snippingToolBar.IsOpen = PrintScreenBinding.IsSnippingToolBound();
            _captureCursorSwitch.IsOn = await _localSettings.ReadSettingAsync<bool>(CAPTURE_CURSOR_KEY);
            _autoSaveSwitch.IsOn = _autoSave.IsEnabled;
            _autoSaveFolderText.Text = _autoSave.SaveDirectory;
            _autoSaveFolderButton.IsEnabled = _autoSave.IsEnabled;
            _saveHistorySwitch.IsOn = _saveHistory.IsEnabled;
            _clearHistoryButton.IsEnabled = _saveHistory.GetPaths().Count > 0;
            _videoSaveSwitch.IsOn = _videoSave.IsEnabled;
            _videoSaveFolderText.Text = _videoSave.SaveDirectory;
            _videoSaveFolderButton.IsEnabled = _videoSave.IsEnabled;
            _qualityBox.SelectedItem = _videoQuality.Quality;
            _themeBox.SelectedIndex = Array.FindIndex(Themes, t => t.Theme == _theme.Theme);
            _autorunSwitch.IsOn = await _autorun.IsEnabledAsync();
        }
        finally
        {
            _loading = false;
        }
    }

    private async Task<string?> PickFolderAsync()
    {
        var picker = new FolderPicker();
        // A desktop app's picker needs its owner window's handle before it is shown.
        InitializeWithWindow.Initialize(picker, this.GetWindowHandle());
        picker.FileTypeFilter.Add("*");
        var folder = await picker.PickSingleFolderAsync();
        return folder?.Path;
    }

    private void AddSection(string name, Symbol symbol, params UIElement[] children)
    {
        var panel = new StackPanel
        {
            Spacing = 24,
            Padding = new Thickness(32, 24, 32, 32)
        };
        panel.Children.Add(new TextBlock { Text = name, FontSize = 28, FontWeight = FontWeights.SemiBold });
        foreach (var child in children)
            panel.Children.Add(child);

        _sections[name] = new ScrollViewer { Content = panel };
        _navigation.MenuItems.Add(new NavigationViewItem { Content = name, Tag = name, Icon = new SymbolIcon(symbol) });
    }

    private static StackPanel Group(string? header, params UIElement[] children)
    {
        var panel = new StackPanel { Spacing = 8 };
        if (header != null)
            panel.Children.Add(new TextBlock { Text = header, FontWeight = FontWeights.SemiBold });
        foreach (var child in children)
            panel.Children.Add(child);
        return panel;
    }

    private static StackPanel Row(params UIElement[] children)
    {
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
        foreach (var child in children)
            panel.Children.Add(child);
        return panel;
    }

    private static TextBlock FolderText()
    {
        return new TextBlock
        {
            Opacity = 0.7,
            MaxWidth = 380,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center
        };
    }
}
