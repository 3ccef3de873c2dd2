/*
 * Keeps up to three recently used save directories, most recent first, persisted in local settings
 * as one semicolon-joined string. InitializeAsync loads the enabled flag, which defaults to true
 * when absent, and the saved list. After that, every change is written back immediately through
 * PersistPaths.
 */
using Mitalia.Contracts.Services;

namespace Mitalia.Services;

public class SaveHistoryService : ISaveHistoryService
{
    private const string SAVE_HISTORY_ENABLED_KEY = "SaveHistoryEnabled";
    private const string SAVE_HISTORY_PATHS_KEY = "SaveHistoryPaths";
    private const int MAX_PATHS = 3;
    private const char SEPARATOR = ';';

    private readonly ILocalSettingsService _localSettingsService;
    private bool _isEnabled = true;
    private List<string> _paths = new();

    public SaveHistoryService(ILocalSettingsService localSettingsService)
    {
        _localSettingsService = localSettingsService;
    }

    public bool IsEnabled => _isEnabled;

    public async Task InitializeAsync()
    {
        if (_localSettingsService.HasKey(SAVE_HISTORY_ENABLED_KEY))
            _isEnabled = await _localSettingsService.ReadSettingAsync<bool>(SAVE_HISTORY_ENABLED_KEY);
        else
            _isEnabled = true;

        var rawPaths = _localSettingsService.ReadString(SAVE_HISTORY_PATHS_KEY);
        if (!string.IsNullOrEmpty(rawPaths))
        {
            // Directories that no longer exist are dropped and the list is capped. The pruned
            // result is then saved so the stored value matches memory.
            _paths = rawPaths
                .Split(SEPARATOR, StringSplitOptions.RemoveEmptyEntries)
                .Where(Directory.Exists)
                .Take(MAX_PATHS)
                .ToList();
            PersistPaths();
        }
    }

    public IReadOnlyList<string> GetPaths() => _paths.AsReadOnly();

    /// <summary>
    /// Null signals that no directory has been remembered yet.
    /// </summary>
    public string? GetLastPath() => _paths.Count > 0 ? _paths[0] : null;

    public void AddPath(string directoryPath)
    {
        // When history is disabled, new paths are ignored, but the stored list is kept and still
        // returned.
        if (!_isEnabled || string.IsNullOrWhiteSpace(directoryPath))
            return;

        // Case-insensitive dedupe moves an existing entry to the front. For example, [A, B, C]
        // plus "b" gives [b, A, C], and then adding D gives [D, b, A].
        _paths.RemoveAll(p => string.Equals(p, directoryPath, StringComparison.OrdinalIgnoreCase));
        _paths.Insert(0, directoryPath);

        if (_paths.Count > MAX_PATHS)
            _paths.RemoveRange(MAX_PATHS, _paths.Count - MAX_PATHS);

        PersistPaths();
    }

    public void ClearHistory()
    {
        _paths.Clear();
        PersistPaths();
    }

    private void PersistPaths()
    {
        var serialized = string.Join(SEPARATOR, _paths);
        _localSettingsService.SaveString(SAVE_HISTORY_PATHS_KEY, serialized);
    }
}
