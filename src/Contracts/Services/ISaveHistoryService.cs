/*
 * Tracks recent save folder paths, with a last path, clearing and async initialization.
 */
namespace Mitalia.Contracts.Services;

public interface ISaveHistoryService
{
    bool IsEnabled { get; }

    Task InitializeAsync();

    IReadOnlyList<string> GetPaths();

    string? GetLastPath();

    void AddPath(string directoryPath);

    void ClearHistory();
}
