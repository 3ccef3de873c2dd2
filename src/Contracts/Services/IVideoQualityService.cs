namespace Mitalia.Contracts.Services;

/// <summary>
/// The recording quality chosen in settings, and the framerate and bitrate it stands for.
/// </summary>
public interface IVideoQualityService
{
    /// <summary>
    /// The name of the chosen quality, as stored and as sent to analytics.
    /// </summary>
    string Quality { get; }

    IReadOnlyList<string> Qualities { get; }

    int Framerate { get; }

    int Bitrate { get; }

    Task InitializeAsync();

    Task SetQualityAsync(string quality);
}
