using System.Threading;
using Mitalia.Contracts.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mitalia.Services;

/// <summary>
/// The app runs unpackaged, so its settings live in a JSON file under
/// LocalApplicationData\Mitalia rather than in the package's ApplicationData: one JSON object,
/// a property per key.
/// </summary>
public class LocalSettingsService : ILocalSettingsService
{
    private const string SETTINGS_FILE = "LocalSettings.json";
    private static readonly TimeSpan DebounceDelay = TimeSpan.FromMilliseconds(500);

    private readonly IFileService _fileService;
    private readonly string _folderPath;
    private readonly object _lock = new();
    private Dictionary<string, JToken> _settings = new();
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
        Dictionary<string, JToken>? stored = null;
        try
        {
            stored = _fileService.Read<Dictionary<string, JToken>>(_folderPath, SETTINGS_FILE);
        }
        catch (JsonException)
        {
            // A damaged file starts the settings afresh; it is overwritten on the next save.
        }

        lock (_lock)
        {
            _settings = stored ?? new Dictionary<string, JToken>();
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
            return _settings.TryGetValue(key, out var token) && token is { Type: not JTokenType.Null } ? token.ToString() : null;
        }
    }

    public Task SaveString(string key, string value) => SaveSettingAsync(key, value);

    public Task<T?> ReadSettingAsync<T>(string key)
    {
        lock (_lock)
        {
            if (_settings.TryGetValue(key, out var token) && token != null)
            {
                try
                {
                    return Task.FromResult(token.ToObject<T>());
                }
                catch (Exception ex) when (ex is JsonException or FormatException or InvalidCastException or ArgumentException)
                {
                    // A value of another type reads as the default.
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
            _settings[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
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
