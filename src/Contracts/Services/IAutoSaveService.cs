namespace Mitalia.Contracts.Services;

/// <summary>
/// Whether the Save action writes screenshots straight into a folder, and which folder.
/// </summary>
public interface IAutoSaveService
{
    bool IsEnabled { get; }

    string SaveDirectory { get; }

    Task InitializeAsync();

    Task EnableAsync(string directoryPath);

    Task DisableAsync();
}
