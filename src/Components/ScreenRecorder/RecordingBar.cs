using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Mitalia.ViewModels;

namespace Mitalia.Components.ScreenRecorder;

/// <summary>
/// The controls of a running recording: pause/resume, microphone on/off and its device, system
/// audio on/off, camera on/off, stop and discard. Every button hands on to VideoRecordViewModel,
/// and the buttons follow its state through PropertyChanged.
/// </summary>
public sealed class RecordingBar : UserControl
{
    private const double ButtonSize = 36;

    /// <summary>
    /// Six square buttons and the narrow device button, with their spacing, the padding and the
    /// 1-DIP border.
    /// </summary>
    public const double BarWidth = 6 * ButtonSize + 24 + 6 * 4 + 2 * 8 + 2;
    public const double BarHeight = ButtonSize + 2 * 6 + 2;

    private readonly VideoRecordViewModel _viewModel;
    private readonly Button _pauseButton;
    private readonly ToggleButton _microphoneButton;
    private readonly ToggleButton _systemAudioButton;
    private readonly ToggleButton _cameraButton;

    public RecordingBar(VideoRecordViewModel viewModel)
    {
        _viewModel = viewModel;

        _pauseButton = CreateButton(new Button(), "\uE769", VideoRecordViewModel.GetString("RecordingPause", "Pause"));
        _pauseButton.Click += async (_, _) => await _viewModel.TogglePauseAsync();

        _microphoneButton = CreateButton(new ToggleButton(), "\uE720", VideoRecordViewModel.GetString("RecordingMicrophone", "Microphone"));
        _microphoneButton.Click += async (_, _) => await _viewModel.SetMicrophoneEnabledAsync(_microphoneButton.IsChecked == true);

        // The device list is read each time it opens, so a microphone plugged in meanwhile shows.
        var devicesFlyout = new MenuFlyout();
        devicesFlyout.Opening += async (_, _) => await FillDevicesAsync(devicesFlyout);
        var devicesButton = new DropDownButton
        {
            Width = 24,
            Height = ButtonSize,
            Padding = new Thickness(0),
            Flyout = devicesFlyout,
        };
        ToolTipService.SetToolTip(devicesButton, VideoRecordViewModel.GetString("RecordingMicrophoneDevice", "Choose microphone"));

        _systemAudioButton = CreateButton(new ToggleButton(), "\uE767", VideoRecordViewModel.GetString("RecordingSystemAudio", "System audio"));
        _systemAudioButton.Click += async (_, _) => await _viewModel.SetSystemAudioEnabledAsync(_systemAudioButton.IsChecked == true);

        _cameraButton = CreateButton(new ToggleButton(), "\uE714", VideoRecordViewModel.GetString("RecordingCamera", "Camera"));
        // The view model may refuse (the recording is ending), so the button reads its state back.
        _cameraButton.Click += async (_, _) =>
        {
            await _viewModel.ToggleCameraAsync();
            UpdateFromViewModel();
        };

        var stopButton = CreateButton(new Button(), "\uE71A", VideoRecordViewModel.GetString("RecordingStop", "Stop"));
        stopButton.Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 232, 72, 72));
        stopButton.Click += async (_, _) => await _viewModel.StopAsync();

        var discardButton = CreateButton(new Button(), "\uE74D", VideoRecordViewModel.GetString("RecordingDiscard", "Discard"));
        discardButton.Click += async (_, _) => await _viewModel.DiscardAsync();

        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        panel.Children.Add(_pauseButton);
        panel.Children.Add(_microphoneButton);
        panel.Children.Add(devicesButton);
        panel.Children.Add(_systemAudioButton);
        panel.Children.Add(_cameraButton);
        panel.Children.Add(stopButton);
        panel.Children.Add(discardButton);

        Content = new Border
        {
            Background = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 32, 32, 32)),
            BorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 90, 90, 90)),
            BorderThickness = new Thickness(1),
            Padding = new Thickness(8, 6, 8, 6),
            RequestedTheme = ElementTheme.Dark,
            Child = panel,
        };

        UpdateFromViewModel();
        _viewModel.PropertyChanged += ViewModel_PropertyChanged;
    }

    /// <summary>
    /// Stops following the view model, which outlives the bar; called when the bar closes.
    /// </summary>
    public void Detach()
    {
        _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    private static T CreateButton<T>(T button, string glyph, string toolTip) where T : ButtonBase
    {
        button.Width = ButtonSize;
        button.Height = ButtonSize;
        button.Padding = new Thickness(0);
        button.Content = new FontIcon { FontFamily = new FontFamily("Segoe MDL2 Assets"), Glyph = glyph, FontSize = 16 };
        ToolTipService.SetToolTip(button, toolTip);
        return button;
    }

    /// <summary>
    /// NoDevice first, then the system's microphones; the one in use is checked, and NoDevice is
    /// checked while the microphone is off.
    /// </summary>
    private async Task FillDevicesAsync(MenuFlyout flyout)
    {
        var devices = await _viewModel.GetMicrophonesAsync();
        flyout.Items.Clear();
        foreach (var device in devices)
        {
            var isCurrent = device.IsNoDevice
                ? !_viewModel.IsMicrophoneEnabled
                : _viewModel.IsMicrophoneEnabled && device.Id == _viewModel.MicrophoneDeviceId;
            var item = new RadioMenuFlyoutItem
            {
                Text = device.IsNoDevice ? VideoRecordViewModel.GetString("RecordingNoMicrophone", device.Name) : device.Name,
                GroupName = "Microphones",
                IsChecked = isCurrent,
            };
            item.Click += async (_, _) => await _viewModel.SelectMicrophoneAsync(device);
            flyout.Items.Add(item);
        }
    }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        UpdateFromViewModel();
    }

    private void UpdateFromViewModel()
    {
        ((FontIcon)_pauseButton.Content).Glyph = _viewModel.IsPaused ? "\uE768" : "\uE769";
        ToolTipService.SetToolTip(_pauseButton, _viewModel.IsPaused
            ? VideoRecordViewModel.GetString("RecordingResume", "Resume")
            : VideoRecordViewModel.GetString("RecordingPause", "Pause"));
        _microphoneButton.IsChecked = _viewModel.IsMicrophoneEnabled;
        _systemAudioButton.IsChecked = _viewModel.IsSystemAudioEnabled;
        _cameraButton.IsChecked = _viewModel.IsCameraOn;
    }
}
