using System.Threading.Tasks;

namespace Mitalia.Contracts.Services;

using MediaEncodingProfile = ScreenRecorderLib.MediaEncodingProfile;

/// <summary>
/// Video output preferences for recordings.
/// </summary>
public interface IVideoSaveService
{

    public string SaveLocationPath { get; }

    string ImageFileNameFormat { get; }

    bool IncludeCursor { get; }
    /// <summary>
    /// Until InitializeAsync has run, the properties hold their initial values rather than stored
    /// settings.
    /// </summary>
    public Task InitializeAsync();
    public bool SetSaveLocation(string location);
    public bool SetFileNameFormat(string format);
    public bool SetIncludeCursor(bool includeCursor);
    public void SetEncodingProfile(MediaEncodingProfile profile);
    /// <summary>
    /// Persists a custom encoding profile from the given container, video and audio parameters.
    /// </summary>
    public Task SetCustomFormatAsync(
        string ext,
        string containerFormat,
        string videoSubtype,
        uint width,
        uint height,
        uint bitrate,
        uint framerate,
        bool isFragmented,
        string audioSubtype,
        uint audioBitrate,
        uint audioChannels,
        uint audioSampleRate);

    public Task ApplyCustomMediaEncodingProfileAsync();
    public Task ApplyCustomRateControlModeAsync(string rateControlMode);

}
