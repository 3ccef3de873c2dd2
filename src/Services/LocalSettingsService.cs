using System.Threading;
using Mitalia.Contracts.Services;
using Newtonsoft.Json;

namespace Mitalia.Services;

/// <summary>
/// The app runs unpackaged, so its settings live in a JSON file under
/// LocalApplicationData\Mitalia rather than in the package's ApplicationData. Each value is kept
/// as its JSON text.
/// </summary>
public class LocalSettingsService : ILocalSettingsService
{
    private const string SETTINGS_FILE = "LocalSettings.json";
    private static readonly TimeSpan DebounceDelay = TimeSpan.FromMilliseconds(500);

    private readonly IFileService _fileService;
    private readonly string _folderPath;
    private readonly object _lock = new();
    private Dictionary<string, string> _settings = new();
    private CancellationTokenSource? _pendingSave;

    public LocalSettingsService(IFileService fileService)
        : this(fileService, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Mitalia"))
    {
    }

    public LocalSettingsService(IFileService fileService, string folderPath)
    {
        _fileService = fileService;
        _folderPath = folderPath;
    }

    public void Initialize()
    {
        Dictionary<string, string>? stored = null;
        try
        {
            stored = _fileService.Read<Dictionary<string, string>>(_folderPath, SETTINGS_FILE);
        }
        catch (JsonException)
        {
            // A damaged file starts the settings afresh; it is overwritten on the next save.
        }

        lock (_lock)
        {
            _settings = stored ?? new Dictionary<string, string>();
        }
    }

    public bool HasKey(string key)
    {
        lock (_lock)
        {
            return _settings.ContainsKey(key);
        }
    }

    public string? ReadString(string key)
    {
        lock (_lock)
        {
            return _settings.TryGetValue(key, out var json) ? JsonConvert.DeserializeObject<string>(json) : null;
        }
    }

    public Task SaveString(string key, string value) => SaveSettingAsync(key, value);

    public Task<T?> ReadSettingAsync<T>(string key)
    {
        lock (_lock)
        {
            if (_settings.TryGetValue(key, out var json))
            {
                try
                {
                    return Task.FromResult(JsonConvert.DeserializeObject<T>(json));
                }
                catch (JsonException)
                {
                }
            }
        }

        return Task.FromResult(default(T));
    }

    /// <summary>
    /// The file is small, so it is written before this returns; a caller that does not await
    /// the task still finds the value stored.
    /// </summary>
    public Task SaveSettingAsync<T>(string key, T value)
    {
        Set(key, value);
        Persist();
        return Task.CompletedTask;
    }

    public async Task DebouncedSaveSettingAsync<T>(string key, T value)
    {
        Set(key, value);

        CancellationTokenSource cts;
        lock (_lock)
        {
            _pendingSave?.Cancel();
            cts = _pendingSave = new CancellationTokenSource();
        }

        try
        {
            await Task.Delay(DebounceDelay, cts.Token);
        }
        catch (TaskCanceledException)
        {
            // A later change took over the write.
            return;
        }

        Persist();
    }

    private void Set<T>(string key, T value)
    {
        lock (_lock)
        {
            _settings[key] = JsonConvert.SerializeObject(value);
        }
    }

    private void Persist()
    {
        lock (_lock)
        {
            _fileService.Save(_folderPath, SETTINGS_FILE, _settings);
        }
    }
}
