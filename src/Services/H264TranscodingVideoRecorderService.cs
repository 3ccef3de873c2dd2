/*
 * Records a screen region to an H.264 MP4 file through ScreenRecorderLib. A logical-pixel
 * rectangle becomes one capture source per monitor it overlaps, so a region that spans displays is
 * stitched into a single frame. StartAsync checks the microphone, builds the source, audio, mouse,
 * encoder and watermark options, picks an output path in the save directory or a temp folder, and
 * starts a Recorder. The Recorder, the output path and the recording and paused flags are shared
 * state: pause, resume and the audio toggles act on it only while recording. StopAsync,
 * StopToTemporaryFileAsync and DiscardAsync each stop it, wait for the library's complete or
 * failed event, handle the file, and end in CleanupRecorder, so StartAsync can run again.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Mitalia.Contracts.Services;
using Mitalia.Utils.Prerequisites;
using ScreenRecorderLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Mitalia.Services;

/// <summary>
/// Video recorder using H.264 with hardware encoding for smaller files and GPU efficiency.
/// </summary>
internal class H264TranscodingVideoRecorderService : IVideoRecorderService, IDisposable
{
    private readonly IScreenService _screenService;
    private readonly IVideoQualityService _videoQualityService;
    private readonly ILicenseService _licenseService;
    /// <summary>
    /// Created fresh by each StartAsync and set back to null by CleanupRecorder, so it is non-null
    /// only between a start and the next stop, discard or dispose.
    /// </summary>
    private Recorder? _recorder;
    /// <summary>
    /// Path the library writes to. StopAsync and DiscardAsync clear it once they have handled the
    /// file.
    /// </summary>
    private string? _outputPath;
    private readonly IVideoSaveService _videoSaveService;
    
    private bool _isRecording;
    private bool _isPaused;
    private bool _isMicrophoneEnabled = true;
    private bool _isSystemAudioEnabled;
    private bool _isMouseHighlightEnabled;
    /// <summary>
    /// Requested region in logical pixels, relative to the current monitor's origin; StartAsync
    /// scales and offsets it.
    /// </summary>
    private Windows.Foundation.Rect _area;
    private string _microphoneDeviceId = string.Empty;
    private double _scaleFactor = 1.0; // Logical-to-physical scale
    
    // Event handlers stored for cleanup
    private EventHandler<RecordingCompleteEventArgs>? _onRecordingComplete;
    private EventHandler<RecordingFailedEventArgs>? _onRecordingFailed;

    public bool IsRecording => _isRecording;
    public bool IsPaused => _isPaused;
    public bool IsMicrophoneEnabled => _isMicrophoneEnabled;
    public bool IsSystemAudioEnabled => _isSystemAudioEnabled;
    
    /// <summary>
    /// Raised from the library's failure event while recording, carrying the library's error, after
    /// the recording flag has been cleared.
    /// </summary>
    public event EventHandler<VideoRecordingFailedEventArgs>? OnRecordingFailed;

    public H264TranscodingVideoRecorderService(IScreenService screenService, IVideoQualityService videoQualityService, ILicenseService licenseService)
    {
        _screenService = screenService;
        _videoQualityService = videoQualityService;
        _licenseService = licenseService;
        // The save service is resolved from the app container rather than passed in like the other
        // services.
        _videoSaveService = App.GetService<IVideoSaveService>();
        _videoSaveService.InitializeAsync();
        _videoQualityService.InitializeAsync();
    }

    /// <summary>
    /// Throws if a recording is active. The method contains no await, so it runs synchronously and
    /// any exception is carried by the returned task. Every option is built from the fields set
    /// here, which makes the order of steps below matter.
    /// </summary>
    public async Task StartAsync(Windows.Foundation.Rect area, double scaleFactor, bool enableMicrophone = true, bool enableSystemAudio = false, string? microphoneDeviceId = null, bool enableMouseHighlight = false)
    {
        if (_isRecording)
        {
            throw new InvalidOperationException("Recording is already in progress.");
        }

        // Stale temp recordings are removed and the prerequisite check runs before any field is
        // changed, so a throw here leaves the previous state untouched.
        CleanupOldTempFiles();
        VcRuntimeChecker.ThrowIfMissing();

        _area = area;
        // A non-positive scale is treated as 1.0, so for example 0 means the area is already in
        // physical pixels.
        _scaleFactor = scaleFactor <= 0 ? 1.0 : scaleFactor;
        _isMicrophoneEnabled = enableMicrophone;
        _isSystemAudioEnabled = enableSystemAudio;
        _isMouseHighlightEnabled = enableMouseHighlight;
        _microphoneDeviceId = microphoneDeviceId ?? string.Empty;
        _isPaused = false;

        // Validate selected microphone device exists; if not, disable microphone
        if (_isMicrophoneEnabled)
        {
            try
            {
                // With no input devices, or a named device that is not in the list (names compared
                // ignoring case), the microphone is quietly turned off instead of failing the
                // start. An empty id keeps the microphone on with the library's default device.
                var devices = Recorder.GetSystemAudioDevices(AudioDeviceSource.InputDevices);
                if (devices == null || devices.Count == 0)
                {
                    _isMicrophoneEnabled = false;
                    _microphoneDeviceId = string.Empty;
                }
                else if (!string.IsNullOrEmpty(_microphoneDeviceId) && !devices.Any(d => string.Equals(d.DeviceName, _microphoneDeviceId, StringComparison.OrdinalIgnoreCase)))
                {
                    _isMicrophoneEnabled = false;
                    _microphoneDeviceId = string.Empty;
                }
            }
            catch
            {
                _isMicrophoneEnabled = false;
                _microphoneDeviceId = string.Empty;
            }
        }

        // Apply display scale factor when converting logical pixels to physical
        // to ensure the actual recorded area matches the intended screen coordinates.
        var width = Math.Max(2, (int)Math.Round(_area.Width * _scaleFactor));
        var height = Math.Max(2, (int)Math.Round(_area.Height * _scaleFactor));
        var leftPhys = (int)Math.Round(_area.Left * _scaleFactor);
        var topPhys = (int)Math.Round(_area.Top * _scaleFactor);

        // Offset by current monitor origin
        var videoRecordVM = App.GetService<Mitalia.ViewModels.VideoRecordViewModel>();
        // The origin is already in physical pixels and is truncated to whole pixels before being
        // added.
        var originPx = videoRecordVM.MonitorOrigin;
        var offsetLeft = (int)originPx.X;
        var offsetTop = (int)originPx.Y;

        // Final capture rectangle in physical coordinates (virtual screen space)
        var desiredLeft = leftPhys + offsetLeft;
        var desiredTop = topPhys + offsetTop;
        var desiredRect = new RECT
        {
            Left = desiredLeft,
            Top = desiredTop,
            Right = desiredLeft + width,
            Bottom = desiredTop + height
        };

        // Example: desired rect (1800,100)-(2200,500) over monitors (0,0)-(1920,1080) and
        // (1920,0)-(3840,1080). The first gives source rect (1800,100) 120x400 at position (0,0);
        // the second gives source rect (0,100) 280x400 at position (120,0). Together they fill the
        // 400x400 frame.
        var monitors = EnumerateMonitors();
        var sources = new List<RecordingSourceBase>();
        var added = false;

        foreach (var mi in monitors)
        {
            var intersect = Intersect(desiredRect, mi.rcMonitor);
            if (!IsValidRect(intersect))
            {
                continue;
            }

            // Source rectangles are given in the monitor's own coordinates, so the monitor's
            // origin is subtracted from the virtual-screen intersection.
            var localLeft = intersect.Left - mi.rcMonitor.Left;
            var localTop = intersect.Top - mi.rcMonitor.Top;
            var localW = Math.Max(1, intersect.Right - intersect.Left);
            var localH = Math.Max(1, intersect.Bottom - intersect.Top);

            // A monitor with no device name is recorded as the library's main monitor.
            RecordingSourceBase src = string.IsNullOrWhiteSpace(mi.szDevice)
                ? new DisplayRecordingSource(DisplayRecordingSource.MainMonitor)
                : new DisplayRecordingSource(mi.szDevice);

            src.IsVideoCaptureEnabled = true;
            src.AnchorPoint = Anchor.TopLeft;
            src.SourceRect = new ScreenRect(localLeft, localTop, localW, localH);
            
            // Position the source within the output frame where the intersection starts
            // relative to the overall capture rectangle.
            var posX = intersect.Left - desiredLeft;
            var posY = intersect.Top - desiredTop;
            src.Position = new ScreenPoint(posX, posY);
            src.Stretch = StretchMode.Fill;

            sources.Add(src);
            added = true;
        }

        // Fallback: if no monitor intersected (unexpected), at least use the active monitor
        if (!added)
        {
            // Uses the active monitor. The source rect is the scaled area without the monitor
            // offset, so the area is taken as relative to that monitor. If its info cannot be
            // read, the main monitor is used instead.
            var hMon = _screenService.GetActiveMonitorHandle();
            var info = new MONITORINFOEX { cbSize = (uint)Marshal.SizeOf<MONITORINFOEX>() };
            if (!GetMonitorInfo(hMon, ref info))
            {
                // As a last resort, use virtual rect as-is
                info.rcMonitor = new RECT { Left = 0, Top = 0, Right = width, Bottom = height };
                info.szDevice = null;
            }

            RecordingSourceBase fallback = string.IsNullOrWhiteSpace(info.szDevice)
                ? new DisplayRecordingSource(DisplayRecordingSource.MainMonitor)
                : new DisplayRecordingSource(info.szDevice);

            fallback.IsVideoCaptureEnabled = true;
            fallback.AnchorPoint = Anchor.TopLeft;
            fallback.SourceRect = new ScreenRect(leftPhys, topPhys, width, height);
            fallback.Position = new ScreenPoint(0, 0);
            fallback.Stretch = StretchMode.Fill;
            sources.Add(fallback);
        }

        // The watermark is judged against the output frame size, so small captures get none.
        var watermarkOverlays = CreateWatermarkOverlay(width, height);

        // Framerate and bitrate come from the quality service. The framerate is fixed and the
        // bitrate constant (CBR), so file size grows roughly with duration. Fragmented MP4 writes
        // the file as self-contained fragments as it goes.
        var encoderOptions = new VideoEncoderOptions
        {
            Framerate = _videoQualityService.Framerate,
            IsFixedFramerate = true,
            Bitrate = _videoQualityService.Bitrate,
            // Use H.264 encoder for smaller files
            Encoder = new H264VideoEncoder
            {
                BitrateMode = H264BitrateControlMode.CBR,
                EncoderProfile = H264Profile.Main
            },
            IsThrottlingDisabled = false,
            IsHardwareEncodingEnabled = true,
            IsLowLatencyEnabled = true,
            IsMp4FastStartEnabled = true,
            IsFragmentedMp4Enabled = true
        };

        // The output frame equals the capture rectangle, so sources placed at their offsets with
        // Fill tile it exactly. Audio and mouse options read the fields set above, so they must be
        // built after the microphone check.
        var options = new RecorderOptions()
        {
            SourceOptions = new()
            {
                RecordingSources = sources
            },
            OutputOptions = new OutputOptions()
            {
                RecorderMode = RecorderMode.Video,
                OutputFrameSize = new ScreenSize(width, height),
                Stretch = StretchMode.Fill
            },
            AudioOptions = CreateAudioOptions(),
            VideoEncoderOptions = encoderOptions,
            MouseOptions = CreateMouseOptions(),
            OverlayOptions = new OverLayOptions
            {
                Overlays = watermarkOverlays
            },
            LogOptions = new LogOptions
            {
                IsLogEnabled = false
            }
        };

        // Choose output location: configured save directory, otherwise temp
        if (_videoSaveService.IsEnabled && !string.IsNullOrWhiteSpace(_videoSaveService.SaveDirectory))
        {
            // Save to configured directory immediately
            EnsureDirectory(_videoSaveService.SaveDirectory);
            // Always use H.264/MP4 format
            _outputPath = System.IO.Path.Combine(_videoSaveService.SaveDirectory, $"Mitalia {DateTime.Now:yyyy-MM-dd HH-mm-ss}.mp4");
        }
        else
        {
            // Save to temp - will be moved/copied
            try
            {
                // Temp names use the lowercase "mitalia_" prefix that CleanupOldTempFiles searches
                // for.
                var tempDir = Windows.Storage.ApplicationData.Current.TemporaryFolder.Path;
                // Always use H.264/MP4 format
                _outputPath = System.IO.Path.Combine(tempDir, $"mitalia_{DateTime.Now:yyyyMMdd_HHmmss}.mp4");
            }
            catch (InvalidOperationException)
            {
                // Unpackaged app - use system temp directory
                var fallbackDir = System.IO.Path.GetTempPath();
                // Always use H.264/MP4 format
                _outputPath = System.IO.Path.Combine(fallbackDir, $"mitalia_{DateTime.Now:yyyyMMdd_HHmmss}.mp4");
            }
        }
        // A recorder that failed during the last recording was never stopped, so it is released
        // before it is replaced.
        if (_recorder != null)
            CleanupRecorder();
        _recorder = Recorder.CreateRecorder(options);
        
        // Store event handlers for cleanup
        _onRecordingComplete = (s, e) =>
        {
            _isRecording = false;
        };
        
        // These stored handlers clear the recording flag when the library finishes or fails on its
        // own. A failure is also forwarded to OnRecordingFailed.
        _onRecordingFailed = (s, e) =>
        {
            _isRecording = false;
            OnRecordingFailed?.Invoke(this, new VideoRecordingFailedEventArgs(e.Error));
        };
        
        // Handlers are attached before Record so a failure raised right at start is still seen.
        _recorder.OnRecordingComplete += _onRecordingComplete;
        _recorder.OnRecordingFailed += _onRecordingFailed;

        _recorder.Record(_outputPath);
        // The flag is set only after Record returns, so if Record throws the service still reports
        // not recording.
        _isRecording = true;
    }

    /// <summary>
    /// Requires positive width and height; the all-zero result of Intersect for disjoint rects
    /// fails this test.
    /// </summary>
    private static bool IsValidRect(RECT r) => r.Right > r.Left && r.Bottom > r.Top;

    /// <summary>
    /// Overlap of two rects. Example: (0,0)-(1920,1080) and (1800,100)-(2200,500) give
    /// (1800,100)-(1920,500). Rects that only touch at an edge count as disjoint.
    /// </summary>
    private static RECT Intersect(RECT a, RECT b)
    {
        int left = Math.Max(a.Left, b.Left);
        int top = Math.Max(a.Top, b.Top);
        int right = Math.Min(a.Right, b.Right);
        int bottom = Math.Min(a.Bottom, b.Bottom);
        // If no overlap, return an empty rect (0,0,0,0)
        if (right <= left || bottom <= top)
        {
            return new RECT { Left = 0, Top = 0, Right = 0, Bottom = 0 };
        }
        return new RECT { Left = left, Top = top, Right = right, Bottom = bottom };
    }

    /// <summary>
    /// With no device context and no clip rect, EnumDisplayMonitors visits every monitor, with
    /// rects in virtual-screen coordinates. The callback fills the captured list and returns true
    /// to keep going. A monitor whose info cannot be read is left out.
    /// </summary>
    private static List<MONITORINFOEX> EnumerateMonitors()
    {
        var list = new List<MONITORINFOEX>();
        EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero, (IntPtr hMon, IntPtr hdc, ref RECT rc, IntPtr data) =>
        {
            var mi = new MONITORINFOEX { cbSize = (uint)Marshal.SizeOf<MONITORINFOEX>() };
            if (GetMonitorInfo(hMon, ref mi))
            {
                list.Add(mi);
            }
            return true;
        }, IntPtr.Zero);
        return list;
    }

    /// <summary>
    /// Does nothing unless recording and not yet paused, so a second call in a row has no effect.
    /// ResumeAsync mirrors this.
    /// </summary>
    public async Task PauseAsync()
    {
        if (!_isRecording || _recorder == null || _isPaused)
            return;

        _recorder.Pause();
        _isPaused = true;
        await Task.CompletedTask;
    }

    public async Task ResumeAsync()
    {
        if (!_isRecording || _recorder == null || !_isPaused)
            return;

        _recorder.Resume();
        _isPaused = false;
        await Task.CompletedTask;
    }

    /// <summary>
    /// The flag is stored even when idle, but StartAsync overwrites it from its own parameter.
    /// While recording, muting both drops input volume to zero and disables the input device. The
    /// current system-audio flag is passed along so that setting is kept.
    /// </summary>
    public async Task SetMicrophoneEnabledAsync(bool enabled)
    {
        _isMicrophoneEnabled = enabled;
        if (!_isRecording || _recorder == null)
            return;

        _recorder.GetDynamicOptionsBuilder()
            .SetDynamicAudioOptions(new DynamicAudioOptions
            {
                InputVolume = enabled ? 1.0f : 0.0f,
                IsInputDeviceEnabled = enabled,
                IsOutputDeviceEnabled = _isSystemAudioEnabled
            })
            .Apply();
        await Task.CompletedTask;
    }

    /// <summary>
    /// The microphone flag is passed along so toggling system audio leaves the input side as it
    /// was.
    /// </summary>
    public async Task SetSystemAudioEnabledAsync(bool enabled)
    {
        _isSystemAudioEnabled = enabled;
        if (!_isRecording || _recorder == null)
            return;

        _recorder.GetDynamicOptionsBuilder()
            .SetDynamicAudioOptions(new DynamicAudioOptions
            {
                IsInputDeviceEnabled = _isMicrophoneEnabled,
                IsOutputDeviceEnabled = enabled
            })
            .Apply();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Returns quietly when nothing is recording. Otherwise it stops, copies the file to the
    /// destination, removes it if it came from temp, and always releases the recorder.
    /// </summary>
    public async Task StopAsync(Windows.Storage.StorageFile destinationFile)
    {
        if (!_isRecording || _recorder == null)
        {
            return;
        }

        // Either event ends the wait. TrySetResult ignores a second signal if both events fire.
        // These handlers are local and removed after the wait, unlike the stored ones.
        var tcs = new TaskCompletionSource<bool>();
        
        EventHandler<RecordingCompleteEventArgs> onComplete = (s, e) =>
        {
            tcs.TrySetResult(true);
        };
        
        EventHandler<RecordingFailedEventArgs> onFailed = (s, e) =>
        {
            tcs.TrySetResult(true);
        };

        _recorder.OnRecordingComplete += onComplete;
        _recorder.OnRecordingFailed += onFailed;

        _recorder.Stop();
        await tcs.Task;

        _recorder.OnRecordingComplete -= onComplete;
        _recorder.OnRecordingFailed -= onFailed;

        // After stopping, waits up to ten 100 ms checks (about one second) for the file to exist
        // with non-zero length, then carries on either way.
        for (int i = 0; i < 10; i++)
        {
            if (!string.IsNullOrEmpty(_outputPath) && File.Exists(_outputPath) && new FileInfo(_outputPath).Length > 0)
                break;
            await Task.Delay(100);
        }

        if (!string.IsNullOrEmpty(_outputPath) && File.Exists(_outputPath))
        {
            // Decided by a case-insensitive path prefix match. A file already in the save
            // directory is kept even after being copied elsewhere.
            var isInSaveDirectory = _videoSaveService.IsEnabled && 
                !string.IsNullOrWhiteSpace(_videoSaveService.SaveDirectory) &&
                _outputPath.StartsWith(_videoSaveService.SaveDirectory, StringComparison.OrdinalIgnoreCase);
            
            // Only copy if destination is different from source
            if (!string.Equals(_outputPath, destinationFile.Path, StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(_outputPath, destinationFile.Path, true);
            }
            
            // Clean up temp file if it was in temp directory
            if (!isInSaveDirectory)
            {
                try
                {
                    File.Delete(_outputPath);
                }
                catch {}
            }
            
            _outputPath = null;
        }

        CleanupRecorder();
    }

    /// <summary>
    /// Stops like StopAsync but returns the file where it was written and does not delete it, so
    /// the caller takes over the file. Returns null when idle or when no file exists. This path has
    /// no wait-for-size loop.
    /// </summary>
    public async Task<Windows.Storage.StorageFile?> StopToTemporaryFileAsync()
    {
        if (!_isRecording || _recorder == null)
        {
            return null;
        }

        var tcs = new TaskCompletionSource<bool>();
        
        EventHandler<RecordingCompleteEventArgs> onComplete = (s, e) =>
        {
            tcs.TrySetResult(true);
        };
        
        EventHandler<RecordingFailedEventArgs> onFailed = (s, e) =>
        {
            tcs.TrySetResult(true);
        };

        _recorder.OnRecordingComplete += onComplete;
        _recorder.OnRecordingFailed += onFailed;

        _recorder.Stop();
        await tcs.Task;

        _recorder.OnRecordingComplete -= onComplete;
        _recorder.OnRecordingFailed -= onFailed;

        Windows.Storage.StorageFile? result = null;
        if (!string.IsNullOrEmpty(_outputPath) && File.Exists(_outputPath))
        {
            result = await Windows.Storage.StorageFile.GetFileFromPathAsync(_outputPath);
        }

        CleanupRecorder();
        return result;
    }

    /// <summary>
    /// Stops and deletes the output, ignoring delete errors, then releases the recorder.
    /// </summary>
    public async Task DiscardAsync()
    {
        if (!_isRecording || _recorder == null)
        {
            return;
        }

        var tcs = new TaskCompletionSource<bool>();
        
        EventHandler<RecordingCompleteEventArgs> onComplete = (s, e) =>
        {
            tcs.TrySetResult(true);
        };
        
        EventHandler<RecordingFailedEventArgs> onFailed = (s, e) =>
        {
            tcs.TrySetResult(true);
        };

        _recorder.OnRecordingComplete += onComplete;
        _recorder.OnRecordingFailed += onFailed;

        _recorder.Stop();
        await tcs.Task;

        _recorder.OnRecordingComplete -= onComplete;
        _recorder.OnRecordingFailed -= onFailed;

        if (!string.IsNullOrEmpty(_outputPath) && File.Exists(_outputPath))
        {
            try
            {
                File.Delete(_outputPath);
            }
            catch {}
            _outputPath = null;
        }

        CleanupRecorder();
    }

    /// <summary>
    /// Releases any active recorder without stopping it first or touching the output file.
    /// </summary>
    public void Dispose()
    {
        CleanupRecorder();
    }

    /// <summary>
    /// Removes the stored handlers before disposing so the old recorder can no longer change the
    /// flags. The flags are reset even when no recorder exists.
    /// </summary>
    private void CleanupRecorder()
    {
        if (_recorder != null)
        {
            if (_onRecordingComplete != null)
            {
                _recorder.OnRecordingComplete -= _onRecordingComplete;
                _onRecordingComplete = null;
            }
            if (_onRecordingFailed != null)
            {
                _recorder.OnRecordingFailed -= _onRecordingFailed;
                _onRecordingFailed = null;
            }
            
            _recorder.Dispose();
            _recorder = null;
        }
        
        _isRecording = false;
        _isPaused = false;
        
        // Force garbage collection to release native memory
        ForceMemoryCleanup();
    }

    /// <summary>
    /// A second collection after finalizers run picks up objects those finalizers released. Passing
    /// -1 for both sizes asks Windows to trim the process working set. Any error is ignored.
    /// </summary>
    private static void ForceMemoryCleanup()
    {
        try
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
        }
        catch {}
    }

    private static void CleanupOldTempFiles()
    {
        try
        {
            // Resolves the temp folder the same way StartAsync does, so the search covers the
            // folder recordings were written to.
            string tempDir;
            try
            {
                tempDir = Windows.Storage.ApplicationData.Current.TemporaryFolder.Path;
            }
            catch (InvalidOperationException)
            {
                tempDir = System.IO.Path.GetTempPath();
            }
            
            if (!Directory.Exists(tempDir))
                return;

            // Only files named "mitalia_*.mp4" and last written more than twelve hours ago
            // (local time) are removed. Files in the save directory use the "Mitalia " prefix
            // with a space, so this pattern does not match them. Every failure is ignored so that
            // it cannot block starting a recording.
            var cutoffTime = DateTime.Now.AddHours(-12);
            var oldFiles = Directory.GetFiles(tempDir, "mitalia_*.mp4")
                .Select(f => new FileInfo(f))
                .Where(fi => fi.LastWriteTime < cutoffTime)
                .ToList();

            foreach (var file in oldFiles)
            {
                try
                {
                    file.Delete();
                }
                catch {}
            }
        }
        catch {}
    }

    /// <summary>
    /// Creates the folder and any missing parents. Errors are swallowed, so the caller proceeds
    /// even if creation failed.
    /// </summary>
    private static void EnsureDirectory(string path)
    {
        try
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        catch {}
    }

    /// <summary>
    /// Audio is on if either source is on. The device id is set only for an enabled microphone with
    /// a name; otherwise the library picks its default input.
    /// </summary>
    private AudioOptions CreateAudioOptions()
    {
        var audioOptions = new AudioOptions
        {
            IsAudioEnabled = _isMicrophoneEnabled || _isSystemAudioEnabled,
            IsInputDeviceEnabled = _isMicrophoneEnabled,
            IsOutputDeviceEnabled = _isSystemAudioEnabled,
            Bitrate = AudioBitrate.bitrate_128kbps,
            Channels = AudioChannels.Stereo
        };

        if (_isMicrophoneEnabled && !string.IsNullOrEmpty(_microphoneDeviceId))
        {
            audioOptions.AudioInputDevice = _microphoneDeviceId;
        }

        return audioOptions;
    }

    /// <summary>
    /// The pointer is always drawn; click detection follows the highlight setting.
    /// </summary>
    private MouseOptions CreateMouseOptions()
    {
        return new MouseOptions
        {
            IsMouseClicksDetected = _isMouseHighlightEnabled,
            IsMousePointerEnabled = true
        };
    }

    private List<RecordingOverlayBase> CreateWatermarkOverlay(int videoWidth, int videoHeight)
    {
        var overlays = new List<RecordingOverlayBase>();

        // Check if user has an active paid license (ad-free)
        if (_licenseService != null && _licenseService.IsPaidActive)
        {
            // Paid users get no watermark
            return overlays;
        }

        // Don't add watermark for very small recordings
        if (videoWidth < 400 || videoHeight < 100)
        {
            return overlays;
        }

        try
        {
            var assetsFolder = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "Watermark");
            var retinaPath = System.IO.Path.Combine(assetsFolder, "Watermark@2x.png");
            var normalPath = System.IO.Path.Combine(assetsFolder, "Watermark.png");
            
            string? watermarkPath = null;
            if (System.IO.File.Exists(retinaPath))
            {
                watermarkPath = retinaPath;
            }
            else if (System.IO.File.Exists(normalPath))
            {
                watermarkPath = normalPath;
            }

            if (watermarkPath == null)
            {
                return overlays;
            }

            var watermarkOverlay = new ImageOverlay
            {
                SourcePath = watermarkPath
            };

            // Position in top-right corner with margin
            watermarkOverlay.AnchorPoint = Anchor.TopRight;
            watermarkOverlay.Offset = new ScreenSize(20, 20); // 20px from top-right corner
            watermarkOverlay.Size = new ScreenSize(219, 34);
            // Uniform keeps the image's aspect ratio inside the 219x34 box.
            watermarkOverlay.Stretch = StretchMode.Uniform;

            overlays.Add(watermarkOverlay);
        }
        catch (Exception)
        {
        }

        return overlays;
    }

    /// <summary>
    /// CharSet.Auto makes the call's string handling match MONITORINFOEX, so szDevice marshals
    /// correctly.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern bool GetMonitorInfo(IntPtr hMonitor, ref MONITORINFOEX lpmi);

    [DllImport("user32.dll")]
    private static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumProc lpfnEnum, IntPtr dwData);

    [DllImport("user32.dll")]
    private static extern int GetSystemMetrics(int nIndex);

    [DllImport("kernel32.dll")]
    private static extern bool SetProcessWorkingSetSize(IntPtr process, nint minimumWorkingSetSize, nint maximumWorkingSetSize);

    private const int SM_XVIRTUALSCREEN = 76;
    private const int SM_YVIRTUALSCREEN = 77;

    /// <summary>
    /// The enumeration continues while the callback returns true.
    /// </summary>
    private delegate bool MonitorEnumProc(IntPtr hMonitor, IntPtr hdcMonitor, ref RECT lprcMonitor, IntPtr dwData);

    /// <summary>
    /// cbSize must be set to this struct's size before GetMonitorInfo so the call fills the
    /// extended layout, including the device name of up to 32 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    private struct MONITORINFOEX
    {
        public uint cbSize;
        public RECT rcMonitor;
        public RECT rcWork;
        public uint dwFlags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szDevice;
    }

    /// <summary>
    /// Win32 layout of four ints. Right and Bottom are exclusive, so width is Right minus Left.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    private struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
