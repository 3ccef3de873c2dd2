using System.Threading.Tasks;

namespace Mitalia.Contracts.Services;

/// <summary>
/// Video output preferences for recordings.
/// </summary>
public interface IVideoSaveService
{
    /// <summary>
    /// Whether recordings are saved straight into SaveDirectory.
    /// </summary>
    bool IsEnabled { get; }

    string SaveDirectory { get; }

    /// <summary>
    /// Until InitializeAsync has run, the properties hold their initial values rather than stored
    /// settings.
    /// </summary>
    public Task InitializeAsync();

    public Task<bool> EnableAsync(string directoryPath);

    public Task DisableAsync();

    /// <summary>
    /// Lets the user pick a folder; an empty string means none was picked.
    /// </summary>
    public Task<string> PickDirectoryAsync(nint windowHandle);
}
