namespace Mitalia.Models;

/// <summary>
/// A microphone as the recording bar lists it. Id is the recorder's device name, which the
/// recorder matches when it starts.
/// </summary>
public class AudioDeviceInfo
{
    /// <summary>
    /// The "no microphone" entry at the top of every list; choosing it turns the microphone off.
    /// </summary>
    public static readonly AudioDeviceInfo NoDevice = new()
    {
        Id = string.Empty,
        Name = "No microphone",
        IsNoDevice = true,
    };

    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public bool IsNoDevice { get; set; }
}
