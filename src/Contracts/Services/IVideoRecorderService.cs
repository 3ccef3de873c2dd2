using Mitalia.Services;
using Windows.Storage;

namespace Mitalia.Contracts.Services;

/// <summary>
/// Records an area of the screen to an MP4 file. One recording runs at a time: StartAsync, then
/// StopAsync, StopToTemporaryFileAsync or DiscardAsync.
/// </summary>
public interface IVideoRecorderService
{
    bool IsRecording { get; }

    bool IsPaused { get; }

    bool IsMicrophoneEnabled { get; }

    bool IsSystemAudioEnabled { get; }

    /// <summary>
    /// Raised when the recorder fails while recording; it may come on a background thread.
    /// </summary>
    event EventHandler<VideoRecordingFailedEventArgs>? OnRecordingFailed;

    /// <summary>
    /// Starts recording area (in DIPs, relative to the monitor of VideoRecordViewModel.MonitorOrigin)
    /// at scaleFactor. Throws when the VC runtime is missing or a recording already runs.
    /// </summary>
    Task StartAsync(Windows.Foundation.Rect area, double scaleFactor, bool enableMicrophone = true, bool enableSystemAudio = false, string? microphoneDeviceId = null, bool enableMouseHighlight = false);

    Task PauseAsync();

    Task ResumeAsync();

    Task SetMicrophoneEnabledAsync(bool enabled);

    Task SetSystemAudioEnabledAsync(bool enabled);

    /// <summary>
    /// Stops and copies the recording to destinationFile; the recorded file is deleted unless it
    /// lies in the video save folder.
    /// </summary>
    Task StopAsync(StorageFile destinationFile);

    /// <summary>
    /// Stops and hands back the recorded file where it was written, or null when there is none.
    /// </summary>
    Task<StorageFile?> StopToTemporaryFileAsync();

    /// <summary>
    /// Stops and deletes the recorded file.
    /// </summary>
    Task DiscardAsync();
}
