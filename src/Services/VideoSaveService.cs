/*
 * Keeps the on/off flag and target folder for saving recordings, persisting both through the local
 * settings service under two keys. InitializeAsync loads them and fills in a default folder.
 * EnableAsync and DisableAsync update memory and storage together, and PickDirectoryAsync asks the
 * user for a folder.
 */
using System;
using System.Threading.Tasks;
using Mitalia.Contracts.Services;
using Windows.Storage.Pickers;
using Windows.Storage;
using WinRT.Interop;

namespace Mitalia.Services;

public class VideoSaveService : IVideoSaveService
{
    private const string ENABLED_KEY = "VideoSaveEnabled";
    private const string DIRECTORY_KEY = "VideoSaveDirectory";
    
    private readonly ILocalSettingsService _localSettings;
    private bool _enabled = false;
    private string _directory;
    
    public bool IsEnabled => _enabled;
    public string SaveDirectory => _directory;
    
    public VideoSaveService(ILocalSettingsService localSettings)
    {
        _localSettings = localSettings;
    }
    
    public async Task InitializeAsync()
    {
        _enabled = await _localSettings.ReadSettingAsync<bool>(ENABLED_KEY);
        _directory = _localSettings.ReadString(DIRECTORY_KEY);
        
        // A blank stored path falls back to a Mitalia folder under the user's Videos folder, or to
        // MitaliaVideos under the temp path if that lookup throws.
        if (string.IsNullOrWhiteSpace(_directory))
        {
            try
            {
                var videos = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                _directory = System.IO.Path.Combine(videos, "Mitalia");
            }
            catch
            {
                _directory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MitaliaVideos");
            }
        }
        
        // Ensure directory exists
        if (_enabled)
        {
            TryEnsureDirectory(_directory);
        }
    }
    
    /// <summary>
    /// Blank input returns false and changes nothing. Failures to create the directory are ignored,
    /// so true only means the path was accepted and saved.
    /// </summary>
    public async Task<bool> EnableAsync(string directoryPath)
    {
        if (string.IsNullOrWhiteSpace(directoryPath))
            return false;
            
        _directory = directoryPath;
        TryEnsureDirectory(_directory);
        _enabled = true;
        
        await _localSettings.SaveSettingAsync(ENABLED_KEY, true);
        await _localSettings.SaveString(DIRECTORY_KEY, _directory);
        
        return true;
    }
    
    /// <summary>
    /// Only the flag changes; the stored directory stays as it was.
    /// </summary>
    public async Task DisableAsync()
    {
        _enabled = false;
        await _localSettings.SaveSettingAsync(ENABLED_KEY, false);
    }
    
    public async Task<string> PickDirectoryAsync(nint windowHandle)
    {
        try
        {
            var picker = new FolderPicker();
            // Desktop apps must give the picker an owner window, and a FolderPicker needs at least
            // one filter entry, which is why "*" is added.
            InitializeWithWindow.Initialize(picker, windowHandle);
            picker.FileTypeFilter.Add("*");
            
            // Null means the user cancelled. Both that case and any exception return an empty
            // string.
            var folder = await picker.PickSingleFolderAsync();
            return folder != null ? folder.Path : string.Empty;
        }
        catch { }
        return string.Empty;
    }
    
    private static void TryEnsureDirectory(string path)
    {
        try
        {
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
        }
        catch { /* ignore */ }
    }
}
