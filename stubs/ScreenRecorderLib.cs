// Stand-in for the ScreenRecorderLib package (a native screen recording device and encoder, not
// served here): a small working replacement written from the calls of
// src/Services/H264TranscodingVideoRecorderService.cs and src/Services/AudioDeviceService.cs. It
// keeps the options it is given and records nothing: Stop writes an empty file at the output path
// and reports the recording complete, and it lists no audio devices.
namespace ScreenRecorderLib;

/// <summary>
/// A recording session. Record starts it, Pause and Resume switch it between recording and
/// paused, and Stop finishes it by writing the output file and raising OnRecordingComplete, or
/// OnRecordingFailed with the error when the file cannot be written.
/// </summary>
public sealed class Recorder : IDisposable
{
    private enum RecorderStatus
    {
        Idle,
        Recording,
        Paused,
    }

    private readonly RecorderOptions _options;
    private string? _outputPath;
    private RecorderStatus _status = RecorderStatus.Idle;

    public event EventHandler<RecordingCompleteEventArgs>? OnRecordingComplete;

    public event EventHandler<RecordingFailedEventArgs>? OnRecordingFailed;

    private Recorder(RecorderOptions options)
    {
        _options = options;
    }

    public static Recorder CreateRecorder(RecorderOptions options) => new(options);

    /// <summary>
    /// The audio devices of the given kind. The stand-in has no capture device, so the list is
    /// always empty.
    /// </summary>
    public static List<AudioDevice> GetSystemAudioDevices(AudioDeviceSource source) => new();

    /// <summary>
    /// Starts recording to the given file path; ignored unless the recorder is idle.
    /// </summary>
    public void Record(string path)
    {
        if (_status != RecorderStatus.Idle)
        {
            return;
        }

        _outputPath = path;
        _status = RecorderStatus.Recording;
    }

    public void Pause()
    {
        if (_status == RecorderStatus.Recording)
        {
            _status = RecorderStatus.Paused;
        }
    }

    public void Resume()
    {
        if (_status == RecorderStatus.Paused)
        {
            _status = RecorderStatus.Recording;
        }
    }

    /// <summary>
    /// Finishes a running or paused recording: the output file is written (empty) and completion
    /// or failure is raised before Stop returns. Does nothing when idle.
    /// </summary>
    public void Stop()
    {
        if (_status is not (RecorderStatus.Recording or RecorderStatus.Paused))
        {
            return;
        }

        _status = RecorderStatus.Idle;
        var path = _outputPath!;
        _outputPath = null;
        try
        {
            File.Create(path).Dispose();
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
        {
            OnRecordingFailed?.Invoke(this, new RecordingFailedEventArgs(ex.Message));
            return;
        }

        OnRecordingComplete?.Invoke(this, new RecordingCompleteEventArgs());
    }

    /// <summary>
    /// Changes to the options of a running recording, applied together by the builder's Apply.
    /// </summary>
    public DynamicOptionsBuilder GetDynamicOptionsBuilder() => new(_options);

    /// <summary>
    /// Abandons a recording still running, without writing its file or raising completion.
    /// </summary>
    public void Dispose()
    {
        _outputPath = null;
        _status = RecorderStatus.Idle;
    }
}

public sealed class RecordingCompleteEventArgs : EventArgs
{
}

public sealed class RecordingFailedEventArgs : EventArgs
{
    internal RecordingFailedEventArgs(string error) => Error = error;

    public string Error { get; }
}

/// <summary>
/// Collects changes for a running recording; Apply writes them into the recorder's options.
/// </summary>
public sealed class DynamicOptionsBuilder
{
    private readonly RecorderOptions _options;
    private DynamicAudioOptions? _audioOptions;

    internal DynamicOptionsBuilder(RecorderOptions options) => _options = options;

    public DynamicOptionsBuilder SetDynamicAudioOptions(DynamicAudioOptions options)
    {
        _audioOptions = options;
        return this;
    }

    /// <summary>
    /// Only the values that were set change; the others keep what the recording started with.
    /// </summary>
    public void Apply()
    {
        if (_audioOptions == null)
        {
            return;
        }

        var audio = _options.AudioOptions ??= new AudioOptions();
        if (_audioOptions.InputVolume is float inputVolume)
            audio.InputVolume = inputVolume;
        if (_audioOptions.IsInputDeviceEnabled is bool inputEnabled)
            audio.IsInputDeviceEnabled = inputEnabled;
        if (_audioOptions.IsOutputDeviceEnabled is bool outputEnabled)
            audio.IsOutputDeviceEnabled = outputEnabled;
    }
}

/// <summary>
/// Audio changes for a running recording; a value left null is not changed.
/// </summary>
public sealed class DynamicAudioOptions
{
    public float? InputVolume { get; set; }

    public bool? IsInputDeviceEnabled { get; set; }

    public bool? IsOutputDeviceEnabled { get; set; }
}

public enum AudioDeviceSource
{
    InputDevices,
}

/// <summary>
/// An audio endpoint: DeviceName identifies it, FriendlyName is shown to the user.
/// </summary>
public sealed class AudioDevice
{
    internal AudioDevice(string deviceName, string friendlyName)
    {
        DeviceName = deviceName;
        FriendlyName = friendlyName;
    }

    public string DeviceName { get; }

    public string FriendlyName { get; }
}

public sealed class RecorderOptions
{
    public SourceOptions? SourceOptions { get; set; }

    public OutputOptions? OutputOptions { get; set; }

    public AudioOptions? AudioOptions { get; set; }

    public VideoEncoderOptions? VideoEncoderOptions { get; set; }

    public MouseOptions? MouseOptions { get; set; }

    public OverLayOptions? OverlayOptions { get; set; }

    public LogOptions? LogOptions { get; set; }
}

public sealed class SourceOptions
{
    public List<RecordingSourceBase>? RecordingSources { get; set; }
}

public enum RecorderMode
{
    Video,
}

public sealed class OutputOptions
{
    public RecorderMode RecorderMode { get; set; }

    /// <summary>
    /// Size of the video frame in pixels.
    /// </summary>
    public ScreenSize? OutputFrameSize { get; set; }

    /// <summary>
    /// How the sources are fitted into the frame.
    /// </summary>
    public StretchMode Stretch { get; set; }
}

/// <summary>
/// Audio bitrate; the value is in bytes per second.
/// </summary>
public enum AudioBitrate
{
    bitrate_128kbps = 16000,
}

/// <summary>
/// Number of audio channels.
/// </summary>
public enum AudioChannels
{
    Stereo = 2,
}

public sealed class AudioOptions
{
    public bool IsAudioEnabled { get; set; }

    /// <summary>
    /// Microphone on or off.
    /// </summary>
    public bool IsInputDeviceEnabled { get; set; }

    /// <summary>
    /// System sound on or off.
    /// </summary>
    public bool IsOutputDeviceEnabled { get; set; }

    /// <summary>
    /// DeviceName of the microphone; null for the default input.
    /// </summary>
    public string? AudioInputDevice { get; set; }

    /// <summary>
    /// Microphone volume from 0 (muted) to 1.
    /// </summary>
    public float InputVolume { get; set; } = 1.0f;

    public AudioBitrate Bitrate { get; set; }

    public AudioChannels Channels { get; set; }
}

public sealed class MouseOptions
{
    public bool IsMousePointerEnabled { get; set; }

    public bool IsMouseClicksDetected { get; set; }
}

public sealed class LogOptions
{
    public bool IsLogEnabled { get; set; }
}

/// <summary>
/// CBR: constant bitrate.
/// </summary>
public enum H264BitrateControlMode
{
    CBR,
}

public enum H264Profile
{
    Main,
}

public sealed class H264VideoEncoder
{
    public H264BitrateControlMode BitrateMode { get; set; }

    public H264Profile EncoderProfile { get; set; }
}

public sealed class VideoEncoderOptions
{
    /// <summary>
    /// Frames per second.
    /// </summary>
    public int Framerate { get; set; }

    public bool IsFixedFramerate { get; set; }

    /// <summary>
    /// Bits per second.
    /// </summary>
    public int Bitrate { get; set; }

    public H264VideoEncoder? Encoder { get; set; }

    public bool IsThrottlingDisabled { get; set; }

    public bool IsHardwareEncodingEnabled { get; set; }

    public bool IsLowLatencyEnabled { get; set; }

    public bool IsMp4FastStartEnabled { get; set; }

    public bool IsFragmentedMp4Enabled { get; set; }
}

public enum Anchor
{
    TopLeft,
    TopRight,
}

/// <summary>
/// Fill stretches to the box; Uniform fits inside it and keeps the aspect ratio.
/// </summary>
public enum StretchMode
{
    Fill,
    Uniform,
}

/// <summary>
/// A rectangle in pixels.
/// </summary>
public sealed class ScreenRect
{
    private readonly double _left, _top, _width, _height;

    public ScreenRect(double left, double top, double width, double height)
    {
        (_left, _top, _width, _height) = (left, top, width, height);
    }
}

/// <summary>
/// A point in pixels.
/// </summary>
public sealed class ScreenPoint
{
    private readonly double _left, _top;

    public ScreenPoint(double left, double top) => (_left, _top) = (left, top);
}

/// <summary>
/// A size in pixels.
/// </summary>
public sealed class ScreenSize
{
    private readonly double _width, _height;

    public ScreenSize(double width, double height) => (_width, _height) = (width, height);
}

/// <summary>
/// Something recorded into the frame: SourceRect is the part taken from the source, Position where
/// it goes in the frame, measured from AnchorPoint.
/// </summary>
public abstract class RecordingSourceBase
{
    public bool IsVideoCaptureEnabled { get; set; }

    public Anchor AnchorPoint { get; set; }

    public ScreenRect? SourceRect { get; set; }

    public ScreenPoint? Position { get; set; }

    public StretchMode Stretch { get; set; }
}

/// <summary>
/// A monitor, named by its device name (e.g. \\.\DISPLAY1) or MainMonitor.
/// </summary>
public sealed class DisplayRecordingSource : RecordingSourceBase
{
    public const string MainMonitor = "MainMonitor";

    private readonly string _deviceName;

    public DisplayRecordingSource(string deviceName) => _deviceName = deviceName;
}

public sealed class OverLayOptions
{
    public List<RecordingOverlayBase>? Overlays { get; set; }
}

/// <summary>
/// Something drawn over the frame: Offset from the frame's AnchorPoint corner, fitted into Size.
/// </summary>
public abstract class RecordingOverlayBase
{
    public Anchor AnchorPoint { get; set; }

    public ScreenSize? Offset { get; set; }

    public ScreenSize? Size { get; set; }

    public StretchMode Stretch { get; set; }
}

/// <summary>
/// An image file drawn over the frame.
/// </summary>
public sealed class ImageOverlay : RecordingOverlayBase
{
    public string? SourcePath { get; set; }
}
