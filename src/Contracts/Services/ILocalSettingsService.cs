namespace Mitalia.Contracts.Services;

/// <summary>
/// Key/value settings of the app, kept in one JSON file in the user's local application data.
/// </summary>
public interface ILocalSettingsService
{
    /// <summary>
    /// Loads the stored settings; the other members read what it loaded.
    /// </summary>
    void Initialize();

    bool HasKey(string key);

    string? ReadString(string key);

    Task SaveString(string key, string value);

    Task<T?> ReadSettingAsync<T>(string key);

    Task SaveSettingAsync<T>(string key, T value);

    /// <summary>
    /// Keeps the value at once, but writes the file only after a short quiet spell, so a run of
    /// quick changes is written once.
    /// </summary>
    Task DebouncedSaveSettingAsync<T>(string key, T value);
}
