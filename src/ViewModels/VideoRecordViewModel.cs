using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Windows.ApplicationModel.Resources;
using Mitalia.Components.ScreenRecorder;
using Mitalia.Contracts.Services;
using Mitalia.Helpers;
using Mitalia.Models;
using Mitalia.Services;
using Mitalia.Utils;
using Mitalia.Utils.Prerequisites;
using Mitalia.WindowViews;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Mitalia.ViewModels;

/// <summary>
/// Runs a screen recording from SnipLayout's Record action to the saved MP4 or GIF: starts the
/// recorder on the selection, shows the recording bar beside it, and after Stop saves, exports or
/// discards the video and ends the capture session. One recording runs at a time.
/// </summary>
public class VideoRecordViewModel : INotifyPropertyChanged
{
    private const double BarGap = 8;
    private const double CameraMargin = 16;

    private readonly IVideoRecorderService _recorder;
    private readonly IAudioDeviceService _audioDevices;
    private readonly IVideoSaveService _videoSave;
    private readonly IVideoQualityService _videoQuality;
    private readonly ILicenseService _license;

    /// <summary>
    /// Recorded time only: the stopwatch stops while the recording is paused.
    /// </summary>
    private readonly Stopwatch _recordedTime = new();

    private CaptureWindow? _window;
    private Rect _selection;
    private RecorderToolWindow? _barWindow;
    private RecordingBar? _bar;
    private CameraPreviewWindow? _camera;
    private PopupCaptureExclusionHook? _popupHook;
    private bool _startedInSaveDirectory;
    private bool _usedCamera;
    private bool _finishing;

    private bool _isRecording;
    private bool _isPaused;
    private bool _isMicrophoneEnabled = true;
    private bool _isSystemAudioEnabled;
    private bool _isCameraOn;
    private string _microphoneDeviceId = string.Empty;

    public event PropertyChangedEventHandler? PropertyChanged;

    public VideoRecordViewModel(IVideoRecorderService recorder, IAudioDeviceService audioDevices, IVideoSaveService videoSave,
        IVideoQualityService videoQuality, ILicenseService license)
    {
        _recorder = recorder;
        _audioDevices = audioDevices;
        _videoSave = videoSave;
        _videoQuality = videoQuality;
        _license = license;
        _recorder.OnRecordingFailed += Recorder_OnRecordingFailed;
    }

    /// <summary>
    /// Top-left corner, in physical pixels, of the monitor being recorded; the recorder adds it
    /// to the selection to reach virtual-screen coordinates.
    /// </summary>
    public Point MonitorOrigin { get; private set; }

    public bool IsRecording
    {
        get => _isRecording;
        private set => Set(ref _isRecording, value);
    }

    public bool IsPaused
    {
        get => _isPaused;
        private set => Set(ref _isPaused, value);
    }

    /// <summary>
    /// The microphone choice, kept for the next recording as well.
    /// </summary>
    public bool IsMicrophoneEnabled
    {
        get => _isMicrophoneEnabled;
        private set => Set(ref _isMicrophoneEnabled, value);
    }

    /// <summary>
    /// The recorder's name of the chosen microphone; empty means the default input.
    /// </summary>
    public string MicrophoneDeviceId
    {
        get => _microphoneDeviceId;
        private set => Set(ref _microphoneDeviceId, value);
    }

    public bool IsSystemAudioEnabled
    {
        get => _isSystemAudioEnabled;
        private set => Set(ref _isSystemAudioEnabled, value);
    }

    public bool IsCameraOn
    {
        get => _isCameraOn;
        private set => Set(ref _isCameraOn, value);
    }

    /// <summary>
    /// Starts recording selectionInDips of window's monitor. A missing Media Foundation or VC
    /// runtime is explained in a dialog with its download link; any other failure goes to
    /// analytics. Either way nothing records, and SnipLayout gives the selection its action bar back.
    /// </summary>
    public async Task StartAsync(CaptureWindow window, Rect selectionInDips, double scaleFactor)
    {
        if (IsRecording || _window != null)
            return;

        var xamlRoot = window.Content.XamlRoot;
        if (!MediaFoundationChecker.IsAvailable())
        {
            await ShowPrerequisiteDialogAsync(xamlRoot,
                GetString("MediaFoundationMissingTitle", "Media features are missing"),
                GetString("MediaFoundationMissingMessage", "Screen recording needs the Windows Media Feature Pack. Install it, then try again."),
                MediaFoundationChecker.GetMediaFeaturePackUrl());
            return;
        }

        _window = window;
        _selection = selectionInDips;
        MonitorOrigin = window.GetMonitorOrigin();

        // A remembered microphone that has since been unplugged falls back to the default input.
        if (!await _audioDevices.IsDeviceAvailableAsync(MicrophoneDeviceId))
            MicrophoneDeviceId = string.Empty;

        // The overlay (with the selection frame) and every popup of this program stay out of the
        // video from the first frame on.
        var hostHandle = WindowNative.GetWindowHandle(window);
        WindowCaptureExclusion.ApplyToWindow(hostHandle);
        _popupHook = new PopupCaptureExclusionHook();

        try
        {
            _startedInSaveDirectory = _videoSave.IsEnabled && !string.IsNullOrWhiteSpace(_videoSave.SaveDirectory);
            await _recorder.StartAsync(selectionInDips, scaleFactor, IsMicrophoneEnabled, IsSystemAudioEnabled, MicrophoneDeviceId);
        }
        catch (Exception ex)
        {
            WindowCaptureExclusion.RemoveFromWindow(hostHandle);
            _popupHook.Dispose();
            _popupHook = null;
            _window = null;

            // StartAsync throws from VcRuntimeChecker.ThrowIfMissing before it changes any state.
            if (VcRuntimeChecker.GetMissingDlls().Count > 0)
            {
                await ShowPrerequisiteDialogAsync(xamlRoot,
                    GetString("VcRuntimeMissingTitle", "Visual C++ runtime is missing"),
                    GetString("VcRuntimeMissingMessage", "Screen recording needs the Microsoft Visual C++ Redistributable (2015–2022). Install it, then try again."),
                    VcRuntimeChecker.GetRecommendedRedistUrl());
            }
            else
            {
                GoogleAnalyticsService.Instance.sendScreenRecordFailedEvent(ex.Message);
            }
            return;
        }

        // The recorder turns the microphone off when no input device is there.
        IsMicrophoneEnabled = _recorder.IsMicrophoneEnabled;
        IsPaused = false;
        _usedCamera = false;
        _finishing = false;
        _recordedTime.Restart();
        IsRecording = true;
        window.Closed += Window_Closed;

        ShowRecordingBar(hostHandle, xamlRoot);
    }

    /// <summary>
    /// The overlay closed while still recording (Alt+F4 ends its session): the recording ends as
    /// Discard ends it, so the recorder is free for the next one.
    /// </summary>
    private async void Window_Closed(object sender, WindowEventArgs args)
    {
        if (sender == _window)
            await DiscardAsync();
    }

    public Task<IReadOnlyList<AudioDeviceInfo>> GetMicrophonesAsync() => _audioDevices.GetMicrophonesAsync();

    public async Task TogglePauseAsync()
    {
        if (!IsRecording || _finishing)
            return;

        if (IsPaused)
        {
            await _recorder.ResumeAsync();
            _recordedTime.Start();
        }
        else
        {
            await _recorder.PauseAsync();
            _recordedTime.Stop();
        }
        IsPaused = _recorder.IsPaused;
    }

    public async Task SetMicrophoneEnabledAsync(bool enabled)
    {
        IsMicrophoneEnabled = enabled;
        if (IsRecording)
            await _recorder.SetMicrophoneEnabledAsync(enabled);
    }

    /// <summary>
    /// NoDevice turns the microphone off; a device turns it on. The recorder cannot switch its
    /// input while recording, so another device is used from the next recording on.
    /// </summary>
    public async Task SelectMicrophoneAsync(AudioDeviceInfo device)
    {
        if (!device.IsNoDevice)
            MicrophoneDeviceId = device.Id;
        await SetMicrophoneEnabledAsync(!device.IsNoDevice);
    }

    public async Task SetSystemAudioEnabledAsync(bool enabled)
    {
        IsSystemAudioEnabled = enabled;
        if (IsRecording)
            await _recorder.SetSystemAudioEnabledAsync(enabled);
    }

    /// <summary>
    /// The camera preview floats in the selection's bottom-left corner and, unlike the bar, is
    /// recorded.
    /// </summary>
    public async Task ToggleCameraAsync()
    {
        if (_camera != null)
        {
            await CloseCameraAsync();
            return;
        }
        if (_window == null || !IsRecording || _finishing)
            return;

        _camera = new CameraPreviewWindow();
        _usedCamera = true;
        IsCameraOn = true;
        var left = _selection.Left + CameraMargin;
        var top = Math.Max(_selection.Top, _selection.Bottom - CameraPreviewWindow.DefaultHeight - CameraMargin);
        await _camera.ShowFloatingAsync(WindowNative.GetWindowHandle(_window), left, top, _window.Content.XamlRoot);
        _barWindow?.BringToFront();
    }

    /// <summary>
    /// Ends the recording and keeps it. The recording is paused while the questions are asked, so
    /// they are not in the video. Saved by default, the MP4 ends in the video save folder;
    /// otherwise the user saves it as MP4, exports it as GIF, or discards it. A failure on the way
    /// goes to analytics and still ends the session.
    /// </summary>
    public async Task StopAsync()
    {
        if (!IsRecording || _finishing || _window == null)
            return;
        _finishing = true;

        var window = _window;
        (StorageFile Source, StorageFile Destination)? gif = null;
        try
        {
            await _recorder.PauseAsync();
            _recordedTime.Stop();
            CloseRecordingBar();
            await CloseCameraAsync();
            // The recorded program had the focus; the questions below want the keyboard.
            window.Activate();

            var (saveMode, gifJob) = await KeepRecordingAsync(window);
            gif = gifJob;
            if (saveMode != null)
                SendRecordedEvent(saveMode);
            else
                GoogleAnalyticsService.Instance.sendScreenRecordFailedEvent("Recording produced no file");
        }
        catch (Exception ex)
        {
            GoogleAnalyticsService.Instance.sendScreenRecordFailedEvent(ex.Message);
            // A recorder left running would refuse the next recording; its file stays where it
            // was written.
            if (_recorder.IsRecording)
            {
                try { await _recorder.StopToTemporaryFileAsync(); } catch { }
            }
        }
        EndSession(window);

        // The export window runs on its own once the overlay is gone.
        if (gif is { } job)
        {
            await GifExportWindow.RunAsync(job.Source, job.Destination);
            DeleteUnlessInSaveDirectory(job.Source);
        }
    }

    /// <summary>
    /// Stops the paused recorder and keeps the video as the user wants it. Returns the save mode
    /// for analytics, or null when the recorder left no file, and the GIF to export, if any.
    /// </summary>
    private async Task<(string? SaveMode, (StorageFile Source, StorageFile Destination)? Gif)> KeepRecordingAsync(CaptureWindow window)
    {
        var hostHandle = WindowNative.GetWindowHandle(window);
        var xamlRoot = window.Content.XamlRoot;

        var answered = await new FirstRecordSavePathDialog(() => hostHandle)
            .EnsurePreferenceAsync(hostHandle, xamlRoot, window.EnableOverlayClicks, window.EnableOverlayClickThrough);

        if (answered && _videoSave.IsEnabled)
        {
            string savedDirectory;
            if (_startedInSaveDirectory)
            {
                // The recorder has been writing into the save folder from the start.
                var written = await _recorder.StopToTemporaryFileAsync();
                if (written == null)
                    return (null, null);
                savedDirectory = Path.GetDirectoryName(written.Path) ?? _videoSave.SaveDirectory;
            }
            else
            {
                // Saving was switched on during this recording: StopAsync copies the temporary
                // file into the folder and deletes it.
                var destination = await CreateFileInSaveDirectoryAsync();
                await _recorder.StopAsync(destination);
                savedDirectory = _videoSave.SaveDirectory;
            }
            SaveNotificationService.ShowSaveNotification(savedDirectory);
            return ("SaveFolder", null);
        }

        var recorded = await _recorder.StopToTemporaryFileAsync();
        if (recorded == null)
            return (null, null);
        var (saveMode, gifDestination) = await AskWhatToKeepAsync(window, hostHandle, xamlRoot, recorded);
        return (saveMode, gifDestination == null ? null : (recorded, gifDestination));
    }

    /// <summary>
    /// Ends the recording and deletes it, wherever it was written.
    /// </summary>
    public async Task DiscardAsync()
    {
        if (!IsRecording || _finishing || _window == null)
            return;
        _finishing = true;

        var window = _window;
        _recordedTime.Stop();
        CloseRecordingBar();
        await CloseCameraAsync();
        try
        {
            await _recorder.DiscardAsync();
            SendRecordedEvent("Discard");
        }
        catch (Exception ex)
        {
            GoogleAnalyticsService.Instance.sendScreenRecordFailedEvent(ex.Message);
        }
        EndSession(window);
    }

    /// <summary>
    /// The recorder may report from its own thread, so the session is ended on the overlay's.
    /// </summary>
    private void Recorder_OnRecordingFailed(object? sender, VideoRecordingFailedEventArgs e)
    {
        GoogleAnalyticsService.Instance.sendScreenRecordFailedEvent(e.Error);

        var window = _window;
        window?.DispatcherQueue.TryEnqueue(async () =>
        {
            // A stop already under way finishes on its own.
            if (_finishing || _window != window)
                return;
            _finishing = true;
            _recordedTime.Stop();
            CloseRecordingBar();
            await CloseCameraAsync();
            EndSession(window);
        });
    }

    /// <summary>
    /// Asks until the user keeps the recording as MP4 (file picker, copied as StopAsync copies),
    /// picks where its GIF goes, or discards it. Esc and cancelled pickers ask again, so a
    /// recording is never lost by accident. Returns the save mode and, for a GIF, its destination.
    /// </summary>
    private async Task<(string SaveMode, StorageFile? GifDestination)> AskWhatToKeepAsync(CaptureWindow window, nint hostHandle, XamlRoot xamlRoot, StorageFile recorded)
    {
        while (true)
        {
            var discardClicked = false;
            var dialog = new ContentDialog
            {
                Title = GetString("RecordingKeepTitle", "Keep this recording?"),
                Content = GetString("RecordingKeepMessage", "Save it as a video, export it as a GIF, or discard it."),
                PrimaryButtonText = GetString("RecordingSaveVideo", "Save video"),
                SecondaryButtonText = GetString("RecordingExportGif", "Export GIF"),
                CloseButtonText = GetString("RecordingDiscard", "Discard"),
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = xamlRoot,
            };
            dialog.CloseButtonClick += (_, _) => discardClicked = true;

            ContentDialogResult result;
            window.EnableOverlayClicks();
            try
            {
                result = await dialog.ShowAsync();
            }
            finally
            {
                window.EnableOverlayClickThrough();
            }

            if (result == ContentDialogResult.Primary)
            {
                var destination = await PickSaveFileAsync(hostHandle, GetString("RecordingMp4FileType", "MP4 video"), ".mp4");
                if (destination == null)
                    continue;
                File.Copy(recorded.Path, destination.Path, true);
                DeleteUnlessInSaveDirectory(recorded);
                return ("Mp4", null);
            }

            if (result == ContentDialogResult.Secondary)
            {
                var destination = await PickSaveFileAsync(hostHandle, GetString("RecordingGifFileType", "GIF animation"), ".gif");
                if (destination == null)
                    continue;
                return ("Gif", destination);
            }

            if (discardClicked)
            {
                try { await recorded.DeleteAsync(); } catch { }
                return ("Discard", null);
            }
        }
    }

    private static async Task<StorageFile?> PickSaveFileAsync(nint hostHandle, string fileTypeName, string extension)
    {
        var picker = new FileSavePicker
        {
            SuggestedStartLocation = PickerLocationId.VideosLibrary,
            SuggestedFileName = $"Mitalia {DateTime.Now:yyyy-MM-dd HH-mm-ss}",
        };
        picker.FileTypeChoices.Add(fileTypeName, new List<string> { extension });
        InitializeWithWindow.Initialize(picker, hostHandle);
        return await picker.PickSaveFileAsync();
    }

    /// <summary>
    /// A new file in the save folder, named like the files the recorder writes there.
    /// </summary>
    private async Task<StorageFile> CreateFileInSaveDirectoryAsync()
    {
        Directory.CreateDirectory(_videoSave.SaveDirectory);
        var folder = await StorageFolder.GetFolderFromPathAsync(_videoSave.SaveDirectory);
        return await folder.CreateFileAsync($"Mitalia {DateTime.Now:yyyy-MM-dd HH-mm-ss}.mp4", CreationCollisionOption.GenerateUniqueName);
    }

    /// <summary>
    /// As StopAsync does, the recorded file is deleted after it was copied unless it lies in the
    /// video save folder.
    /// </summary>
    private void DeleteUnlessInSaveDirectory(StorageFile recorded)
    {
        var inSaveDirectory = _videoSave.IsEnabled
            && !string.IsNullOrWhiteSpace(_videoSave.SaveDirectory)
            && recorded.Path.StartsWith(_videoSave.SaveDirectory, StringComparison.OrdinalIgnoreCase);
        if (inSaveDirectory)
            return;
        try { File.Delete(recorded.Path); } catch { }
    }

    /// <summary>
    /// The overlay is click-through while recording, so nothing is drawn into a recording: its
    /// element count is 0. The watermark is on for everyone not confirmed as paid.
    /// </summary>
    private void SendRecordedEvent(string saveMode)
    {
        GoogleAnalyticsService.Instance.sendScreenRecordedEvent(saveMode, _recordedTime.Elapsed.TotalMinutes, _usedCamera,
            0, _videoQuality.Quality, !_license.IsPaidActive);
    }

    /// <summary>
    /// Puts the bar below the selection, centred on it, or above it when there is no room below,
    /// or inside its bottom edge when there is room on neither side. The bar is left out of the
    /// capture, so it never shows in the video.
    /// </summary>
    private void ShowRecordingBar(nint hostHandle, XamlRoot xamlRoot)
    {
        var host = xamlRoot.Size;
        var width = RecordingBar.BarWidth;
        var height = RecordingBar.BarHeight;

        var left = _selection.Left + (_selection.Width - width) / 2;
        left = Math.Max(BarGap, Math.Min(left, host.Width - width - BarGap));
        double top;
        if (_selection.Bottom + BarGap + height <= host.Height - BarGap)
            top = _selection.Bottom + BarGap;
        else if (_selection.Top - BarGap - height >= BarGap)
            top = _selection.Top - BarGap - height;
        else
            top = _selection.Bottom - BarGap - height;

        _bar = new RecordingBar(this);
        _barWindow = new RecorderToolWindow { Content = _bar };
        _barWindow.ShowFloating(hostHandle, left, top, xamlRoot, width, height, makeHitTestOnly: true);
    }

    private void CloseRecordingBar()
    {
        _bar?.Detach();
        _bar = null;
        var barWindow = _barWindow;
        _barWindow = null;
        try { barWindow?.Close(); } catch { }
    }

    private async Task CloseCameraAsync()
    {
        var camera = _camera;
        _camera = null;
        IsCameraOn = false;
        if (camera == null)
            return;
        try { await camera.CloseFloatingAsync(); } catch { }
    }

    /// <summary>
    /// Leaves the recording state and closes the capture session with its overlay.
    /// </summary>
    private void EndSession(CaptureWindow window)
    {
        _popupHook?.Dispose();
        _popupHook = null;
        _window = null;
        IsPaused = false;
        window.RequestCloseAll();
        IsRecording = false;
        _finishing = false;
    }

    private static async Task ShowPrerequisiteDialogAsync(XamlRoot xamlRoot, string title, string message, string url)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = GetString("PrerequisiteDownload", "Download"),
            CloseButtonText = GetString("PrerequisiteClose", "Close"),
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        };
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            SafeLaunch.Open(url, nameof(VideoRecordViewModel));
    }

    /// <summary>
    /// The resource string for key, or the English fallback when it is missing or blank.
    /// </summary>
    internal static string GetString(string key, string fallback)
    {
        try
        {
            var text = new ResourceLoader().GetString(key);
            if (!string.IsNullOrWhiteSpace(text))
                return text;
        }
        catch
        {
        }
        return fallback;
    }

    private void Set<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return;
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
