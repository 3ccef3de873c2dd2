using Mitalia.Contracts.Services;

namespace Mitalia.Services;

/// <summary>
/// The recording quality chosen in settings, stored under VIDEO_QUALITY_KEY. Each quality stands
/// for a framerate and an H.264 bitrate; an unknown or missing stored name falls back to Medium.
/// </summary>
public class VideoQualityService : IVideoQualityService
{
    private const string VIDEO_QUALITY_KEY = "VideoQuality";
    private const string DefaultQuality = "Medium";

    /// <summary>
    /// Framerate in frames per second and bitrate in bits per second, by quality name.
    /// </summary>
    private static readonly Dictionary<string, (int Framerate, int Bitrate)> Presets = new()
    {
        ["Low"] = (15, 2_000_000),
        ["Medium"] = (30, 5_000_000),
        ["High"] = (60, 10_000_000),
    };

    private readonly ILocalSettingsService _localSettings;
    private string _quality = DefaultQuality;

    public VideoQualityService(ILocalSettingsService localSettings)
    {
        _localSettings = localSettings;
    }

    public string Quality => _quality;

    public IReadOnlyList<string> Qualities { get; } = new[] { "Low", "Medium", "High" };

    public int Framerate => Presets[_quality].Framerate;

    public int Bitrate => Presets[_quality].Bitrate;

    public Task InitializeAsync()
    {
        var stored = _localSettings.ReadString(VIDEO_QUALITY_KEY);
        _quality = stored != null && Presets.ContainsKey(stored) ? stored : DefaultQuality;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Names not in Qualities are ignored, so the stored value is always one the recorder knows.
    /// </summary>
    public async Task SetQualityAsync(string quality)
    {
        if (!Presets.ContainsKey(quality))
            return;

        _quality = quality;
        await _localSettings.SaveString(VIDEO_QUALITY_KEY, quality);
    }
}
