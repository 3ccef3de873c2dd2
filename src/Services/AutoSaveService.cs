using Mitalia.Contracts.Services;

namespace Mitalia.Services;

/// <summary>
/// Whether the Save action writes screenshots straight into SaveDirectory without asking. Both are
/// kept in local settings; with no folder stored, Pictures\Mitalia is used.
/// </summary>
public class AutoSaveService : IAutoSaveService
{
    private const string ENABLED_KEY = "AutoSaveEnabled";
    private const string DIRECTORY_KEY = "AutoSaveDirectory";

    private readonly ILocalSettingsService _localSettings;
    private bool _enabled;
    private string _directory = DefaultDirectory();

    public AutoSaveService(ILocalSettingsService localSettings)
    {
        _localSettings = localSettings;
    }

    public bool IsEnabled => _enabled;

    public string SaveDirectory => _directory;

    public async Task InitializeAsync()
    {
        _enabled = await _localSettings.ReadSettingAsync<bool>(ENABLED_KEY);
        var stored = _localSettings.ReadString(DIRECTORY_KEY);
        _directory = string.IsNullOrWhiteSpace(stored) ? DefaultDirectory() : stored;
    }

    /// <summary>
    /// The folder is created here, so the Save action can write into it at once.
    /// </summary>
    public async Task EnableAsync(string directoryPath)
    {
        Directory.CreateDirectory(directoryPath);
        _directory = directoryPath;
        _enabled = true;
        await _localSettings.SaveSettingAsync(ENABLED_KEY, true);
        await _localSettings.SaveString(DIRECTORY_KEY, directoryPath);
    }

    /// <summary>
    /// The folder is kept, so turning auto-save on again reuses it.
    /// </summary>
    public async Task DisableAsync()
    {
        _enabled = false;
        await _localSettings.SaveSettingAsync(ENABLED_KEY, false);
    }

    private static string DefaultDirectory()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Mitalia");
    }
}
