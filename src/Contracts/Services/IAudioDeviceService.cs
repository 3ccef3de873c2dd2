using Mitalia.Models;

namespace Mitalia.Contracts.Services;

/// <summary>
/// The microphones a recording can use.
/// </summary>
public interface IAudioDeviceService
{
    /// <summary>
    /// AudioDeviceInfo.NoDevice first, then the input devices of the system.
    /// </summary>
    Task<IReadOnlyList<AudioDeviceInfo>> GetMicrophonesAsync();

    /// <summary>
    /// Whether an input device with this id is present; an empty id always is.
    /// </summary>
    Task<bool> IsDeviceAvailableAsync(string deviceId);
}
